// VerificaCaixaAbertoPDVOFF: VerificaCaixaAberto's register check over the BancoPDV catalog (the
// checkouts' own database, reached through ConexaoBancoPDV): whether a terminal's cash register
// (CaixaC, Status 'A') is open there. BancoPDV holds only CaixaC, so the CaixaD checks stay in
// VerificaCaixaAberto.
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class VerificaCaixaAbertoPDVOFF
    {
        ConexaoBancoPDV conn = new ConexaoBancoPDV();

        /// <summary>
        /// True quando o terminal tem caixa aberto (Status 'A') na empresa, no BancoPDV (caixa do PDV
        /// fora do ar).
        /// </summary>
        public bool caixaAberto(string terminal, int codigoEmpresa)
        {
            int total = 0;
            conn.desconectar();
            SqlCommand comando = new SqlCommand("SELECT count(Terminal) as codigo FROM CaixaC WHERE Terminal = @terminal and Status = 'A' and CodEmp = @codemp", conn.conectar());
            comando.Parameters.AddWithValue("@terminal", terminal ?? "");
            comando.Parameters.AddWithValue("@codemp", codigoEmpresa);
            SqlDataReader dr = comando.ExecuteReader();
            if (dr.Read())
            {
                total = Convert.ToInt32(dr["codigo"]);
            }
            conn.desconectar();
            return total >= 1;
        }
    }
}
