// Variaveis.InsereLog: Writes one row of the Log table
// that the Log screen (Log.cs) lists.
using System.Data.SqlClient;

namespace Principal.Variaveis
{
    public class InsereLog
    {
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Grava no Log quem (parametros.usuario) fez a operação (INSERT, UPDATE ou DELETE) em qual
        /// tabela. cliente é a referência mostrada na coluna Referencia da tela de Log.
        /// </summary>
        public void insereLog(string cliente, string tabela, string operacao, string observacao)
        {
            try
            {
                conn.desconectar();
                comando.Connection = conn.conectar();
                comando.CommandText = "INSERT INTO Log (Cliente, Tabela, Usuario, Operacao, Data, DataSemHora, Observacao) " +
                    "VALUES (@cliente, @tabela, @usuario, @operacao, getdate(), CAST(getdate() AS date), @observacao)";
                comando.Parameters.Clear();
                comando.Parameters.AddWithValue("@cliente", cliente ?? "");
                comando.Parameters.AddWithValue("@tabela", tabela ?? "");
                comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");
                comando.Parameters.AddWithValue("@operacao", operacao ?? "");
                comando.Parameters.AddWithValue("@observacao", observacao ?? "");
                comando.ExecuteNonQuery();
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
