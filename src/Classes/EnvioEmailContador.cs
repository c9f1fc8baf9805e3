/*
 * Writes one Log row recording that the XML files for a period and company were sent to the
 * accountant's email, with the current user and date.
 */
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    /// <summary>
    /// Registra no Log o envio dos XML ao contador (e-mail, período e empresa), depois que o
    /// e-mail sai.
    /// </summary>
    public class EnvioEmailContador
    {
        Conexao conn = new Conexao();

        public void insereEmailContador(string emailContador, string dataInicial, string dataFinal, int codigoEmpresa)
        {
            try
            {
                SqlCommand comando = new SqlCommand("insert into Log (Cliente, Data, DataSemHora, Observacao, Operacao, Tabela, Usuario) values (@Cliente, getdate(), @DataSemHora, @Observacao, 'ENVIO XML CONTADOR', 'EnvioEmailContador', @Usuario)", conn.conectar());
                comando.Parameters.AddWithValue("@Cliente", emailContador ?? "");
                // DataSemHora gets today's date with no time part, while Data takes the server's
                // getdate().
                comando.Parameters.AddWithValue("@DataSemHora", DateTime.Today);
                // The period dates go into the text exactly as the caller passed them.
                comando.Parameters.AddWithValue("@Observacao", "Empresa " + codigoEmpresa + ": XML de " + dataInicial + " a " + dataFinal + " enviados para " + emailContador);
                comando.Parameters.AddWithValue("@Usuario", parametros.usuario ?? "");
                comando.ExecuteNonQuery();
            }
            finally
            {
                // The connection is released even when the insert fails; there is no catch, so the
                // exception still reaches the caller.
                conn.desconectar();
            }
        }
    }
}
