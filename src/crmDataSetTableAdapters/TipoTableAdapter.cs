// The generated table adapter crmDataSetTableAdapters.TipoTableAdapter: fills the
// Tipo table of crmDataSet from the database through Conexao.
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace Principal.crmDataSetTableAdapters
{
    public class TipoTableAdapter : Component
    {
        private Conexao conn = new Conexao();

        /// <summary>Quando verdadeiro, Fill limpa a tabela antes de ler.</summary>
        public bool ClearBeforeFill { get; set; } = true;

        public int Fill(DataTable tabela)
        {
            if (ClearBeforeFill)
                tabela.Clear();

            try
            {
                conn.desconectar();
                SqlDataAdapter adaptador = new SqlDataAdapter(new SqlCommand("select Codigo, Descricao from Tipo order by Descricao", conn.conectar()));
                return adaptador.Fill(tabela);
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
