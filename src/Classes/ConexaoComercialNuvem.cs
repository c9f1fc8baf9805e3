/*
 * Keeps a single SqlConnection per instance to a fixed server and catalog, which callers open on
 * demand and close again. conectar returns the same object every time, so all code using one
 * instance shares that connection.
 */
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class ConexaoComercialNuvem
    {
        private readonly SqlConnection con;

        public ConexaoComercialNuvem()
        // Construtor
        {
            // An exception while building the connection is only written to the console, which
            // leaves con unassigned.
            try
            {
                string connectionString = @"Data Source=203.0.113.10,14330;
                                   Initial Catalog=BancoVendas;
                                   User ID=usuario_sql;
                                   Password=SUA_SENHA;
                                   Min Pool Size=5;
                                   Max Pool Size=250;
                                   Connect Timeout=20";
                con = new SqlConnection(connectionString);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erro ao inicializar conexão: " + ex.Message);
            }
        }

        public SqlConnection conectar()
        // Método para conectar
        {
            // Opens the connection only from the Closed state. In any other state it is returned
            // as it is.
            if (con.State == System.Data.ConnectionState.Closed)
            {
                con.Open();
            }
            return con;
        }

        public void desconectar()
        // Método para desconectar
        {
            if (con.State == System.Data.ConnectionState.Open)
            {
                con.Close();
            }
        }
    }
}
