/*
 * Builds a SQL Server connection string from the CONEXAO section of Parametros.ini in the current
 * directory and hands out freshly opened connections. When Banco is "Nuvem", the cloud server,
 * catalog, user and decrypted password keys are used; otherwise Servidor, Banco, Usuario and Senha
 * are used directly. In the local case, the first Abrir in the process makes sure the database
 * exists. A static flag and lock shared by all instances guard that check.
 */
using Principal.Classes;
using System;
using System.IO;
using System.Data.SqlClient;
using CriptografiaValdir;

namespace Principal.Classes
{
    public class ConexaoNova
    {
        private readonly string _connectionString;
        private readonly bool _bancoNuvem;

        public ConexaoNova()
        {

            string caminho = Path.Combine(Environment.CurrentDirectory, "Parametros.ini");
            var ini = new IniFile(caminho);

            // Servidor/banco local como padrão (para casos além do Nuvem)
            string servidor = ini.IniReadValue("CONEXAO", "Servidor");
            string banco = ini.IniReadValue("CONEXAO", "Banco");
            // The comparison ignores case, so "nuvem" also selects the cloud branch.
            _bancoNuvem = string.Equals(banco, "Nuvem", StringComparison.OrdinalIgnoreCase);

            if (_bancoNuvem)
            {
                // When ServidorNuvem reads back empty, all four cloud keys are written with empty
                // values before being read below.
                if (ini.IniReadValue("CONEXAO", "ServidorNuvem") == "")
                {
                    ini.IniWriteValue("CONEXAO", "ServidorNuvem", "");
                    ini.IniWriteValue("CONEXAO", "BancoNuvem", "");
                    ini.IniWriteValue("CONEXAO", "UsuarioNuvem", "");
                    ini.IniWriteValue("CONEXAO", "SenhaNuvem", "");
                }

                string servidorNuvem = ini.IniReadValue("CONEXAO", "ServidorNuvem");
                string bancoNuvem = ini.IniReadValue("CONEXAO", "BancoNuvem");
                string usuarioNuvem = ini.IniReadValue("CONEXAO", "UsuarioNuvem");
                string senhaNuvem = ini.IniReadValue("CONEXAO", "SenhaNuvem");

                // The stored password is decrypted with Seguranca.DesCriptografar only when one is
                // present. An empty value goes into the string unchanged.
                if (!string.IsNullOrWhiteSpace(senhaNuvem))
                    senhaNuvem = Seguranca.DesCriptografar(senhaNuvem, "CHAVE_PLACEHOLDER");

                _connectionString =
                       $"Data Source={servidorNuvem};" +
                       $"Initial Catalog={bancoNuvem};" +
                       $"User ID={usuarioNuvem};" +
                       $"Password={senhaNuvem};" +
                       $"Min Pool Size=5;" +
                       $"Max Pool Size=250;" +
                       $"Connect Timeout=120;" +
                       $"MultipleActiveResultSets=True;";
            }
            else
            {
                // Banco local através do Parametros.ini
                _connectionString =
                    $"Data Source={servidor};" +
                    $"Initial Catalog={banco};" +
                    $"User ID={ini.IniReadValue("CONEXAO", "Usuario")};" +
                    $"Password={ini.IniReadValue("CONEXAO", "Senha")};" +
                    $"Min Pool Size=5;" +
                    $"Max Pool Size=300;" +
                    $"Connect Timeout=120;" +
                    $"MultipleActiveResultSets=True;";
            }

            if (string.IsNullOrWhiteSpace(_connectionString))
                throw new Exception("ConnectionString inválida. Verifique Parametros.ini.");
        }

        /// <summary>
        /// Each call returns a new, already open SqlConnection that the caller owns and must
        /// dispose. The pool settings in the string let the physical connections be reused.
        /// </summary>
        public SqlConnection Abrir()
        {
            if (!_bancoNuvem)
                GarantirBancoLocalUmaVez();   // << aplica só no local

            var conn = new SqlConnection(_connectionString);
            conn.Open();
            return conn;
        }


        public string ConnectionString => _connectionString;


        private static bool _bancoLocalVerificado = false;
        private static readonly object _lockBancoLocal = new object();

        /// <summary>
        /// Uses double-checked locking. The unlocked check skips the lock once the flag is set, and
        /// the second check inside the lock stops a waiting thread from repeating the existence
        /// check or CriaBanco. The flag is set only after CriaBanco returns, so an exception there
        /// leaves it false and the next Abrir tries again.
        /// </summary>
        private static void GarantirBancoLocalUmaVez()
        {
            if (_bancoLocalVerificado) return;

            lock (_lockBancoLocal)
            {
                if (_bancoLocalVerificado) return;

                var verifica = new VerificaExisteBanco();
                bool existe = verifica.verificaExisteBancoDados();

                if (!existe)
                    verifica.CriaBanco();

                _bancoLocalVerificado = true;
            }
        }

    }
}
