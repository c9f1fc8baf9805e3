// BuscaParametrosEmpresa: Reads one column (or a column
// expression such as "isnull(EmiteSAT,0)") of a company's row in table Empresa.
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class BuscaParametrosEmpresa
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Valor de campo na linha da empresa codigoEmpresa, como texto ("" quando nulo ou sem
        /// linha). campo é uma coluna ou expressão escrita no código, nunca um texto digitado.
        /// </summary>
        public string buscaParamentrosEmpresaString(string campo, int codigoEmpresa)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT " + campo + " AS Valor FROM Empresa WHERE Codigo = @codigo", conn.conectar());
                comando.Parameters.AddWithValue("@codigo", codigoEmpresa);
                object valor = comando.ExecuteScalar();
                return valor == null || valor == DBNull.Value ? "" : valor.ToString();
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// O campo como opção ligada/desligada: verdadeiro para "S", "1" ou "True".
        /// </summary>
        public bool buscaParamentrosEmpresa(string campo, int codigoEmpresa)
        {
            string valor = buscaParamentrosEmpresaString(campo, codigoEmpresa).Trim();
            return valor.Equals("S", StringComparison.OrdinalIgnoreCase)
                || valor == "1"
                || valor.Equals("True", StringComparison.OrdinalIgnoreCase);
        }
    }
}
