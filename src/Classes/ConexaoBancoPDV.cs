// ConexaoBancoPDV: The shared connection to the BancoPDV
// catalog (the checkouts' database) on the server of Parametros.ini [CONEXAO] Servidor, as
// ConexaoPDV builds it.
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Principal.Classes
{
    public class ConexaoBancoPDV
    {
        private SqlConnection con = new SqlConnection();

        public ConexaoBancoPDV()
        {
            IniFile ini = new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini"));
            string servidor = ini.IniReadValue("CONEXAO", "Servidor");

            con.ConnectionString = "Data Source=" + servidor + ";Initial Catalog=BancoPDV;User ID=sa;Password=SUA_SENHA;Min Pool Size=5;Max Pool Size=300;Connect Timeout=120;MultipleActiveResultSets=True;";
        }

        /// <summary>
        /// Abre (ou reabre, se fechada ou quebrada) a conexão com o BancoPDV e a devolve.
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
                    con = new SqlConnection(con.ConnectionString);
                    con.Open();
                }
                catch (Exception ex)
                {
                    throw new Exception("Erro ao tentar conectar ao banco de dados do PDV: " + ex.Message);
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
