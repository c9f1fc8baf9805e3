// VericaRegistro: Checks whether a value is already used
// in a table, to block duplicate registrations and the deletion of records in use.
using System;
using System.Data.SqlClient;

namespace Principal
{
    public class VericaRegistro
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Verdadeiro quando tabela tem algum registro com campo = valor. Com codigoAtual
        /// preenchido (alteração de um cadastro), o próprio registro (Codigo = codigoAtual) não
        /// conta. campo e tabela são nomes escritos no código, nunca textos digitados.
        /// </summary>
        public bool buscaRegistro(string campo, string tabela, string valor, string codigoAtual)
        {
            try
            {
                conn.desconectar();
                string sql = "SELECT COUNT(*) FROM [" + tabela.Replace("]", "]]") + "] WHERE [" + campo.Replace("]", "]]") + "] = @valor";
                SqlCommand comando = new SqlCommand();
                comando.Parameters.AddWithValue("@valor", valor ?? "");
                if (!string.IsNullOrWhiteSpace(codigoAtual))
                {
                    sql += " AND Codigo <> @codigo";
                    comando.Parameters.AddWithValue("@codigo", codigoAtual.Trim());
                }
                comando.CommandText = sql;
                comando.Connection = conn.conectar();
                return Convert.ToInt32(comando.ExecuteScalar()) > 0;
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
