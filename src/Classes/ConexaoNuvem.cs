// ConexaoNuvem: The shared connection to the vendor's
// cloud database (tickets, monthly fees, licence data). It is ConexaoNuvemNova's database under the
// older conectar/desconectar pattern, so it uses ConexaoNuvemNova.ConnectionString.
using System;
using System.Data;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class ConexaoNuvem
    {
        private SqlConnection con = new SqlConnection(ConexaoNuvemNova.ConnectionString);

        /// <summary>
        /// Abre (ou reabre, se fechada ou quebrada) a conexão com a nuvem e a devolve.
        /// </summary>
        public SqlConnection conectar()
        {
            try
            {
                if (con.State == ConnectionState.Broken)
                {
                    con.Close();
                    con.Open();
                }
                else if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
            }
            catch (Exception)
            {
                try
                {
                    con = new SqlConnection(ConexaoNuvemNova.ConnectionString);
                    con.Open();
                }
                catch (Exception ex)
                {
                    throw new Exception("Erro ao tentar conectar ao banco de dados da nuvem: " + ex.Message);
                }
            }

            return con;
        }

        public void desconectar()
        {
            if (con.State != ConnectionState.Closed)
            {
                con.Close();
            }
        }
    }
}
