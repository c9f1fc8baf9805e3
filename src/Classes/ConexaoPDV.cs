/*
 * Manages one SqlConnection per instance to the BancoPDV catalog on a server passed in by the
 * caller, with user and password taken from Parametros.ini. conectar checks once per instance that
 * the database exists, opens or rebuilds the connection as needed, and returns it. BeginTransacao,
 * Commit and Rollback work on that same connection. NovaConexao gives an independent open
 * connection. Helper methods strip the instance name from the server and ask Windows whether the
 * machine has a network connection.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;

namespace Principal.Classes
{
    class ConexaoPDV
    {
        /// <summary>
        /// Imported from wininet.dll, so this only works on Windows.
        /// </summary>
        [DllImport("wininet.dll")]
        public static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        SqlTransaction trans;

        private string Servidor;
        private string Banco;

        private int encontroubanco = 0;

        private SqlConnection con = new SqlConnection();

        private bool banconuvem = false;
        private string encontrou = "S";

        public ConexaoPDV(string servidor)
        // Construtor
        {
            Servidor = servidor;
            Banco = "BancoPDV";

            try
            {
                IniFile ini = new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini"));
                con.ConnectionString = "Data Source=" + Servidor + ";Initial Catalog=" + Banco + ";User ID=" + ini.IniReadValue("CONEXAO", "Usuario") + ";Password=" + ini.IniReadValue("CONEXAO", "Senha") + ";Min Pool Size=5;Max Pool Size=300;Connect Timeout=120;MultipleActiveResultSets=True;";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The connection must already be open, so conectar has to run first. The transaction is
        /// kept in trans for Commit and Rollback.
        /// </summary>
        public SqlTransaction BeginTransacao()
        {            
            trans = con.BeginTransaction();
            return trans;
        }

        public void Commit()
        {
            // Does nothing when no transaction has been started.
            trans?.Commit();
        }

        public void Rollback()
        {
            trans?.Rollback();
        }

        public SqlConnection conectar()
        // Metodo para conectar
        {

            VerificaExisteBanco existebanco = new VerificaExisteBanco();

            // The existence check runs only on the first conectar of an instance. Setting
            // encontroubanco to 1 skips it afterwards, whether or not the database had to be
            // created.
            if (banconuvem == false)
            {
                if (encontroubanco == 0)
                {
                    bool encontrou = existebanco.verificaExisteBancoDados();

                    if (encontrou == false)
                    {
                        existebanco.CriaBanco();
                        Banco = parametros.banco;
                        encontroubanco = 1;
                    }
                    else
                    {
                        encontroubanco = 1;
                    }
                }
            }

            try
            {
                // A Broken connection is closed and reopened, and a Closed one is opened. If
                // either fails, a brand-new SqlConnection with the same string replaces con and is
                // opened. A second failure is rethrown with the reconnect message.
                if (con.State == System.Data.ConnectionState.Broken)
                {
                    con.Close();
                    con.Open();
                }
                else if (con.State == System.Data.ConnectionState.Closed)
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
                    throw new Exception("Erro ao tentar reconectar ao banco de dados: " + ex.Message);
                }
            }

            return con;
        }

        /// <summary>
        /// Opens a separate connection with the same string, outside any transaction held in trans.
        /// The caller owns and disposes it.
        /// </summary>
        public SqlConnection NovaConexao()
        {
            var connNova = new SqlConnection(con.ConnectionString);
            connNova.Open();
            return connNova;
        }

        public void desconectar()
        // Metodo para desconectar
        {
            if (con.State == System.Data.ConnectionState.Open)
            {
                con.Close();
            }
        }

        #region Métodos de verificar servidores, bancos e conectar nas consultas dos SqlDataReader

        /// <summary>
        /// Returns the server text before its last backslash. Example: "SRV\INST" has its backslash
        /// at index 3 and a length of 8, so five characters are removed from index 3, leaving
        /// "SRV". With no backslash, or one at index 0, the text comes back unchanged.
        /// </summary>
        public string buscaServidor()
        {
            int TamanhoServidor = Servidor.LastIndexOf('\\');
            int TamanhoReal = Servidor.Length;
            int TamanhoServidor2 = TamanhoReal - TamanhoServidor;

            if (TamanhoServidor > 0)
                return Servidor.Remove(TamanhoServidor, TamanhoServidor2);
            else
                return Servidor;
        }

        #endregion

        /// <summary>
        /// Returns the result of InternetGetConnectedState. The connection-type flags written to
        /// Desc are discarded.
        /// </summary>
        public bool IsConnected() // metodo para verificar se o computador esta conectado na internet.
        {

            int Desc;
            return InternetGetConnectedState(out Desc, 0);
        }
    }
}
