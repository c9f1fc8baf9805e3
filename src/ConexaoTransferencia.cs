// ConexaoTransferencia: The shared connection to the
// database through which companies exchange products (ParametroDinamico group
// TRANSFERENCIA_PRODUTOS, see frmPrincipal.buscaProdutosTransferencia).
using Principal.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Principal
{
    public class ConexaoTransferencia
    {
        private SqlConnection con = new SqlConnection();

        /// <summary>
        /// O servidor e o banco vêm dos parâmetros dinâmicos SERVIDOR_TRANSFERENCIA_PRODUTOS e
        /// BANCO_TRANSFERENCIA_PRODUTOS (empresa 0); por padrão o servidor de Parametros.ini
        /// [CONEXAO] e o banco Transferencia.
        /// </summary>
        public ConexaoTransferencia()
        {
            IniFile ini = new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini"));
            BuscaParametroDinamico pd = new BuscaParametroDinamico();

            string servidor = pd.buscaParametroDinamico("SERVIDOR_TRANSFERENCIA_PRODUTOS", 0, "TRANSFERENCIA_PRODUTOS", "SERVIDOR DO BANCO DE DADOS DA TRANSFERÊNCIA DE PRODUTOS ENTRE EMPRESAS. PADRÃO: O SERVIDOR DA CONEXÃO", ini.IniReadValue("CONEXAO", "Servidor"));
            string banco = pd.buscaParametroDinamico("BANCO_TRANSFERENCIA_PRODUTOS", 0, "TRANSFERENCIA_PRODUTOS", "NOME DO BANCO DE DADOS DA TRANSFERÊNCIA DE PRODUTOS ENTRE EMPRESAS. PADRÃO: Transferencia", "Transferencia");

            con.ConnectionString = "Data Source=" + servidor + ";Initial Catalog=" + banco + ";User ID=" + ini.IniReadValue("CONEXAO", "Usuario") + ";Password=" + ini.IniReadValue("CONEXAO", "Senha") + ";Min Pool Size=5;Max Pool Size=300;Connect Timeout=120;MultipleActiveResultSets=True;";
        }

        /// <summary>
        /// Abre (ou reabre, se fechada ou quebrada) a conexão com o banco de transferência e a
        /// devolve.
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
                    throw new Exception("Erro ao tentar conectar ao banco de dados da transferência: " + ex.Message);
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
