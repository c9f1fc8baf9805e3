// BuscaNFeVenda: finds the fiscal note (NotaFiscalC) already created for a sale, so the sales
// search does not create a second note header when a SAT XML is imported for that sale.
using System;
using System.Data.SqlClient;

namespace Principal
{
    public class BuscaNFeVenda
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Devolve o código da NotaFiscalC ligada à venda (CodVendaC), ou 0 quando a venda ainda
        /// não tem nota.
        /// </summary>
        public int buscaNFEpelavenda(int codigovenda)
        {
            int codigonota = 0;
            conn.desconectar();
            string sql = "select isnull(max(Codigo),0) as Codigo from NotaFiscalC where CodVendaC = @CodVendaC";
            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            comando.Parameters.AddWithValue("@CodVendaC", codigovenda);
            SqlDataReader dr = comando.ExecuteReader();
            if (dr.Read())
            {
                codigonota = Convert.ToInt32(dr["Codigo"]);
            }
            conn.desconectar();
            return codigonota;
        }
    }
}
