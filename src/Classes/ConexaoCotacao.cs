/*
 * Wraps one SqlConnection to the Cotacao catalog, with its connection string set in the
 * constructor. conectar opens it when closed and returns the shared object; desconectar closes it
 * when open.
 */
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class ConexaoCotacao
    {
        private int encontroubanco = 0;
        private SqlConnection con = new SqlConnection();

        public ConexaoCotacao()
        // Construtor
        {
            try
            {
                // Any exception from assigning the string is swallowed, which leaves the
                // connection with no connection string.
                con.ConnectionString = @"Data Source = 'servidor.example,1435\INSTANCIA'; Initial Catalog = 'Cotacao'; User id=usuario_app; Password=SUA_SENHA; Min Pool Size=5;Max Pool Size=250; Connect Timeout=20";
            }
            catch (Exception)
            {

            }
        }

        public SqlConnection conectar()
        // Metodo para conectar
        {
            if (con.State == System.Data.ConnectionState.Closed)
            {
                con.Open();
            }

            return con;
        }

        public void desconectar()
        // Metodo para desconectar
        {
            if (con.State == System.Data.ConnectionState.Open)
            {
                con.Close();
            }
        }
    }
}
