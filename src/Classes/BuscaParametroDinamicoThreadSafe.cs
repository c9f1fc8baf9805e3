using System.Data.SqlClient;

namespace Principal.Classes
{
    /// <summary>
    /// Versão 100% segura para execução paralela (paralelismo / Parallel.For).
    /// Cada chamada usa SOMENTE sua própria conexão SQL, sem reaproveitar conexões globais.
    /// </summary>
    public class BuscaParametroDinamicoThreadSafe
    {
        /// <summary>
        /// Returns a parameter for the company and group, creating it with valorPadrao when absent.
        /// Each step opens and disposes its own connection. Returns "" if the row still cannot be
        /// read.
        /// </summary>
        public string buscaParametroDinamicoThreadSafe(
            string parametroDinamico,
            int codigoEmpresa,
            string grupo,
            string descricao,
            string valorPadrao)
        {
            ConexaoThread conexao = new ConexaoThread();

            string buscarSql = @"
        SELECT ISNULL(Valor, '') AS Parametro 
        FROM ParametroDinamico
        WHERE CodEmp = @cod 
          AND Parametro = @param 
          AND Grupo = @grupo";

            // 1) Tenta localizar
            using (SqlConnection conn = conexao.Nova())
            using (SqlCommand cmd = new SqlCommand(buscarSql, conn))
            {
                cmd.Parameters.AddWithValue("@cod", codigoEmpresa);
                cmd.Parameters.AddWithValue("@param", parametroDinamico);
                cmd.Parameters.AddWithValue("@grupo", grupo);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // ISNULL turns a NULL Valor into "", which is still returned as found.
                    if (dr.Read())
                        return dr["Parametro"].ToString();
                }
            }

            // 2) Se não existe, insere
            string inserirSql = @"
        INSERT INTO ParametroDinamico
        (CodEmp, Parametro, Grupo, Descricao, Valor, ValorPadrao, DataHoraUltimaGravacao, UsuarioUltimaGravacao)
        SELECT @cod, @param, @grupo, @descr, @valor, @valor, GETDATE(), 'MILAFEN'
        WHERE NOT EXISTS (
            SELECT 1 FROM ParametroDinamico WITH (UPDLOCK, HOLDLOCK)
            WHERE CodEmp = @cod 
              AND Parametro = @param 
              AND Grupo = @grupo)";

            // Under UPDLOCK and HOLDLOCK, the NOT EXISTS lets concurrent callers insert at most
            // one row per key; a caller that loses inserts nothing. Both Valor and ValorPadrao get
            // the default.
            using (SqlConnection conn = conexao.Nova())
            using (SqlCommand cmd = new SqlCommand(inserirSql, conn))
            {
                cmd.Parameters.AddWithValue("@cod", codigoEmpresa);
                cmd.Parameters.AddWithValue("@param", parametroDinamico);
                cmd.Parameters.AddWithValue("@grupo", grupo);
                cmd.Parameters.AddWithValue("@descr", descricao);
                cmd.Parameters.AddWithValue("@valor", valorPadrao);

                cmd.ExecuteNonQuery();
            }

            // 3) Retorna o valor inserido
            using (SqlConnection conn = conexao.Nova())
            using (SqlCommand cmd = new SqlCommand(buscarSql, conn))
            {
                cmd.Parameters.AddWithValue("@cod", codigoEmpresa);
                cmd.Parameters.AddWithValue("@param", parametroDinamico);
                cmd.Parameters.AddWithValue("@grupo", grupo);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                        return dr["Parametro"].ToString();
                }
            }

            return "";
        }
    }
}
