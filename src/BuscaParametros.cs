// BuscaParametros: Reads one column of the single-row
// settings table Parametros_tb.
using System;
using System.Data.SqlClient;

namespace Principal
{
    public class BuscaParametros
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Valor da coluna campo de Parametros_tb como texto ("" quando nulo ou sem linha). campo é
        /// o nome de uma coluna escrito no código, nunca um texto digitado.
        /// </summary>
        public string buscaParamentrosString(string campo)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT TOP 1 [" + campo.Replace("]", "]]") + "] AS Valor FROM Parametros_tb", conn.conectar());
                object valor = comando.ExecuteScalar();
                return valor == null || valor == DBNull.Value ? "" : valor.ToString();
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// A coluna como opção ligada/desligada: verdadeiro para "S", "1" ou "True".
        /// </summary>
        public bool buscaParamentros(string campo)
        {
            string valor = buscaParamentrosString(campo).Trim();
            return valor.Equals("S", StringComparison.OrdinalIgnoreCase)
                || valor == "1"
                || valor.Equals("True", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A coluna como número inteiro (0 quando vazia ou não numérica).
        /// </summary>
        public int buscaParamentrosInteiro(string campo)
        {
            decimal numero;
            if (decimal.TryParse(buscaParamentrosString(campo), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out numero))
                return (int)numero;
            return 0;
        }
    }
}
