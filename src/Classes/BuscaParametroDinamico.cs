// BuscaParametroDinamico: Reads a setting of table
// ParametroDinamico over the shared Conexao, creating it with its default value the first time.
// Same SQL and columns as BuscaParametroDinamicoThreadSafe.
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class BuscaParametroDinamico
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Código da empresa logada.
        /// </summary>
        public int CodEmpresa
        {
            get { return parametros.CodEmpresa; }
        }

        /// <summary>
        /// Devolve o Valor do parâmetro (empresa, parâmetro e grupo). Quando ainda não existe,
        /// grava-o com valorPadrao (e a descrição) e devolve o valor gravado.
        /// </summary>
        public string buscaParametroDinamico(string parametroDinamico, int codigoEmpresa, string grupo, string descricao, string valorPadrao)
        {
            string buscarSql = "SELECT ISNULL(Valor, '') AS Parametro FROM ParametroDinamico WHERE CodEmp = @cod AND Parametro = @param AND Grupo = @grupo";

            try
            {
                string valor = buscaValor(buscarSql, parametroDinamico, codigoEmpresa, grupo);
                if (valor != null)
                    return valor;

                conn.desconectar();
                SqlCommand comando = new SqlCommand("INSERT INTO ParametroDinamico (CodEmp, Parametro, Grupo, Descricao, Valor, ValorPadrao, DataHoraUltimaGravacao, UsuarioUltimaGravacao) " +
                    "VALUES (@cod, @param, @grupo, @descr, @valor, @valor, GETDATE(), 'MILAFEN')", conn.conectar());
                comando.Parameters.AddWithValue("@cod", codigoEmpresa);
                comando.Parameters.AddWithValue("@param", parametroDinamico);
                comando.Parameters.AddWithValue("@grupo", grupo);
                comando.Parameters.AddWithValue("@descr", descricao);
                comando.Parameters.AddWithValue("@valor", valorPadrao);
                comando.ExecuteNonQuery();

                return buscaValor(buscarSql, parametroDinamico, codigoEmpresa, grupo) ?? "";
            }
            finally
            {
                conn.desconectar();
            }
        }

        private string buscaValor(string sql, string parametroDinamico, int codigoEmpresa, string grupo)
        {
            conn.desconectar();
            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            comando.Parameters.AddWithValue("@cod", codigoEmpresa);
            comando.Parameters.AddWithValue("@param", parametroDinamico);
            comando.Parameters.AddWithValue("@grupo", grupo);

            using (SqlDataReader dr = comando.ExecuteReader())
            {
                if (dr.Read())
                    return dr["Parametro"].ToString();
            }
            return null;
        }
    }
}
