// Conexao: The shared connection to the main database
// that almost every screen keeps in a field ("Conexao conn = new Conexao()"). Written like
// ConexaoNova (which catalog, from Parametros.ini) and ConexaoPDV (conectar/desconectar).
using Principal.Classes;
using CriptografiaValdir;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace Principal
{
    public class Conexao
    {
        private SqlConnection con = new SqlConnection();
        private readonly string stringConexao;
        private readonly bool banconuvem = false;

        // The database is checked (and created when missing) once per process.
        private static bool bancoVerificado = false;
        private static bool verificando = false;
        private static readonly object lockBanco = new object();

        /// <summary>
        /// Lê Parametros.ini [CONEXAO] da pasta atual: Servidor, Banco, Usuario e Senha; com Banco=Nuvem usa
        /// ServidorNuvem, BancoNuvem, UsuarioNuvem e SenhaNuvem (cifrada), como ConexaoNova.
        /// </summary>
        public Conexao()
        {
            IniFile ini = new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini"));

            string servidor = ini.IniReadValue("CONEXAO", "Servidor");
            string banco = ini.IniReadValue("CONEXAO", "Banco");
            banconuvem = string.Equals(banco, "Nuvem", StringComparison.OrdinalIgnoreCase);

            if (banconuvem)
            {
                string servidorNuvem = ini.IniReadValue("CONEXAO", "ServidorNuvem");
                string bancoNuvem = ini.IniReadValue("CONEXAO", "BancoNuvem");
                string usuarioNuvem = ini.IniReadValue("CONEXAO", "UsuarioNuvem");
                string senhaNuvem = ini.IniReadValue("CONEXAO", "SenhaNuvem");

                if (!string.IsNullOrWhiteSpace(senhaNuvem))
                    senhaNuvem = Seguranca.DesCriptografar(senhaNuvem, "CHAVE_PLACEHOLDER");

                parametros.banco = bancoNuvem;
                con.ConnectionString = "Data Source=" + servidorNuvem + ";Initial Catalog=" + bancoNuvem + ";User ID=" + usuarioNuvem + ";Password=" + senhaNuvem + ";Min Pool Size=5;Max Pool Size=250;Connect Timeout=120;MultipleActiveResultSets=True;";
            }
            else
            {
                parametros.banco = banco;
                con.ConnectionString = "Data Source=" + servidor + ";Initial Catalog=" + banco + ";User ID=" + ini.IniReadValue("CONEXAO", "Usuario") + ";Password=" + ini.IniReadValue("CONEXAO", "Senha") + ";Min Pool Size=5;Max Pool Size=300;Connect Timeout=120;MultipleActiveResultSets=True;";
            }
            stringConexao = con.ConnectionString;
        }

        /// <summary>
        /// Abre (ou reabre, se fechada ou quebrada) a conexão desta instância e a devolve. Na
        /// primeira chamada do processo, com banco local, verifica se o banco existe e o cria
        /// quando não existe.
        /// </summary>
        public SqlConnection conectar()
        {
            if (!banconuvem)
                verificaBanco();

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
                    con = new SqlConnection(stringConexao);
                    con.Open();
                }
                catch (Exception ex)
                {
                    throw new Exception("Erro ao tentar reconectar ao banco de dados: " + ex.Message);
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

        /// <summary>
        /// Indica se o computador tem uma rede ativa com saída (interface ligada, que não seja
        /// loopback nem túnel, com gateway), usado para decidir se tenta acessar a internet.
        /// </summary>
        public bool IsConnected()
        {
            try
            {
                return NetworkInterface.GetAllNetworkInterfaces().Any(placa =>
                    placa.OperationalStatus == OperationalStatus.Up &&
                    placa.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    placa.NetworkInterfaceType != NetworkInterfaceType.Tunnel &&
                    placa.GetIPProperties().GatewayAddresses.Count > 0);
            }
            catch (Exception)
            {
                return NetworkInterface.GetIsNetworkAvailable();
            }
        }

        private static void verificaBanco()
        {
            if (bancoVerificado) return;

            lock (lockBanco)
            {
                // verificando: VerificaExisteBanco may itself open a Conexao on this thread.
                if (bancoVerificado || verificando) return;

                verificando = true;
                try
                {
                    VerificaExisteBanco existebanco = new VerificaExisteBanco();
                    if (!existebanco.verificaExisteBancoDados())
                        existebanco.CriaBanco();
                    bancoVerificado = true;
                }
                finally
                {
                    verificando = false;
                }
            }
        }
    }
}
