/*
 * Exposes a fixed, pooled connection string for the BancoNuvem catalog and a factory that returns
 * a new, unopened SqlConnection. The caller must open and dispose each connection.
 */
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class ConexaoNuvemNova
    {
        private static readonly string _connectionString =
            @"Data Source=servidor.example,1435\INSTANCIA;
              Initial Catalog=BancoNuvem;
              User ID=usuario_app;
              Password=SUA_SENHA;
              Min Pool Size=5;
              Max Pool Size=250;
              Connect Timeout=20;
              Pooling=true;";

        public static string ConnectionString => _connectionString;

        public static SqlConnection CriarConexao()
        {
            return new SqlConnection(_connectionString);
        }
    }
}
