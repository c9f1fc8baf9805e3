/*
 * Reads the CONEXAO section of Parametros.ini once, in the constructor, to build a connection
 * string, then hands out a new open connection on every Nova call. The cloud branch is taken only
 * when Banco is exactly "Nuvem", with case mattering, and its password is decrypted with
 * Seguranca.DesCriptografar. Otherwise the local server, catalog, user and password are used.
 * Unlike the local string, the cloud string does not enable MultipleActiveResultSets.
 */
using System;
using System.Data.SqlClient;
using CriptografiaValdir;

namespace Principal.Classes
{
    public class ConexaoThread
    {
        private readonly string connectionString;
        public ConexaoThread()
        {
            var iniFile = new IniFile(Environment.CurrentDirectory + "\\Parametros.ini");
            string servidor = iniFile.IniReadValue("CONEXAO", "Servidor");
            string banco = iniFile.IniReadValue("CONEXAO", "Banco");

            if (banco == "Nuvem")
            {
                string servidorNuvem = iniFile.IniReadValue("CONEXAO", "ServidorNuvem");
                string bancoNuvem = iniFile.IniReadValue("CONEXAO", "BancoNuvem");
                string usuarioNuvem = iniFile.IniReadValue("CONEXAO", "UsuarioNuvem");
                string senhaNuvem = iniFile.IniReadValue("CONEXAO", "SenhaNuvem");

                if (!string.IsNullOrEmpty(senhaNuvem))
                    senhaNuvem = Seguranca.DesCriptografar(senhaNuvem, "CHAVE_PLACEHOLDER");

                connectionString =
                    $"Data Source={servidorNuvem};Initial Catalog={bancoNuvem};" +
                    $"User ID={usuarioNuvem};Password={senhaNuvem};" +
                    $"Min Pool Size=5;Max Pool Size=250;Connect Timeout=120;";
            }
            else
            {
                string usuarioLocal = iniFile.IniReadValue("CONEXAO", "Usuario");
                string senhaLocal = iniFile.IniReadValue("CONEXAO", "Senha");
                connectionString =
                    $"Data Source={servidor};Initial Catalog={banco};" +
                    $"User ID={usuarioLocal};Password={senhaLocal};" +
                    $"Min Pool Size=5;Max Pool Size=300;Connect Timeout=120;" +
                    $"MultipleActiveResultSets=True;";
            }
        }

        /// <summary>
        /// Each call opens its own SqlConnection, so no connection object is shared between
        /// callers. The caller must dispose it.
        /// </summary>
        public SqlConnection Nova()
        {
            var con = new SqlConnection(connectionString);
            con.Open();
            return con;
        }
    }
}
