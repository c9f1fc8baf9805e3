// Written from its callers (frmPrincipal.cs keeps one; Aplicacoes/FormaPagamentoPDV.cs calls
// insereLiberacaoAutomatica): the request for a manager's release that the PDV raises (credit
// limit, customer alert, overdue customer) when LIBERACAO_AUTOMATICA_POR_USUARIO is on. Each request
// is a row of LiberacaoAutomatica with Status 'P' (pendente); the Liberacao screen of a user who
// may release sets it to 'L' (liberado) or 'N' (negado), which the waiting PDV reads back.
using System;
using System.Data.SqlClient;

namespace Principal
{
    public class LiberacaoAutomatica
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Grava o pedido de liberação e devolve o seu código; "" quando não foi possível gravar.
        /// </summary>
        public string insereLiberacaoAutomatica(string tipo, int codigoEmpresa, string descricao, string terminal, string usuario)
        {
            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.Parameters.Clear();
                comando.CommandText = "INSERT INTO LiberacaoAutomatica (Tipo, CodEmp, Descricao, Terminal, Usuario, DataHora, Status) " +
                    "VALUES (@tipo, @codemp, @descricao, @terminal, @usuario, getdate(), 'P'); SELECT CAST(SCOPE_IDENTITY() AS int);";
                comando.Parameters.AddWithValue("@tipo", tipo ?? "");
                comando.Parameters.AddWithValue("@codemp", codigoEmpresa);
                comando.Parameters.AddWithValue("@descricao", descricao ?? "");
                comando.Parameters.AddWithValue("@terminal", terminal ?? "");
                comando.Parameters.AddWithValue("@usuario", usuario ?? "");
                object codigo = comando.ExecuteScalar();
                return codigo == null || codigo == DBNull.Value ? "" : codigo.ToString();
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                comando.Parameters.Clear();
                conn.desconectar();
            }
        }
    }
}
