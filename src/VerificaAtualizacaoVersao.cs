// The program's class VerificaAtualizacaoVersao (frmPrincipal keeps one in a
// field): reads the version stored in the database, which AtualizacaoVersao brings up to the
// program's version (Variaveis.Versao).
using System;
using System.Data.SqlClient;

namespace Principal
{
    public class VerificaAtualizacaoVersao
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Versão gravada em Parametros_tb.Versao (0 quando não há linha).
        /// </summary>
        public int buscaVersaoBanco()
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select isnull(max(Versao), 0) Versao from Parametros_tb", conn.conectar());
                return Convert.ToInt32(comando.ExecuteScalar());
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
