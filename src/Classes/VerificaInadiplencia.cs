/*
 * Finds a client's open receivables that are overdue beyond a per-company tolerance, and reports
 * whether any exist. diasTolerancia reads the dynamic parameter DIAS_TOLERANCIA_INADIPLENCIA, with
 * "0" as its default. titulosVencidos turns that value into a cutoff date and loads the matching
 * ContaReceber rows into a DataTable. verificaInadiplenciaCliente only counts those rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Principal.Classes
{
    /// <summary>
    /// Inadimplência do cliente: títulos a receber vencidos e não pagos.
    /// </summary>
    public class VerificaInadiplencia
    {
        Conexao conn = new Conexao();
        BuscaParametroDinamico parametrodinamico = new BuscaParametroDinamico();

        private int diasTolerancia(int codigoEmpresa)
        {
            int dias;
            int.TryParse(parametrodinamico.buscaParametroDinamico("DIAS_TOLERANCIA_INADIPLENCIA", codigoEmpresa, "PDV",
                "QUANTIDADE DE DIAS APÓS O VENCIMENTO PARA O CLIENTE SER CONSIDERADO INADIMPLENTE NO PDV. PADRÃO: 0", "0"), out dias);
            // When the text does not parse, TryParse leaves dias at 0. A negative value is raised
            // to 0, so the cutoff is never later than today.
            return dias < 0 ? 0 : dias;
        }

        /// <summary>
        /// Títulos em aberto do cliente vencidos há mais dias que a tolerância (DIAS_TOLERANCIA_INADIPLENCIA).
        /// </summary>
        public DataTable titulosVencidos(int codigoCliente, int codigoEmpresa)
        {
            DataTable tabela = new DataTable();
            try
            {
                conn.desconectar();
                // Only unpaid rows (no DataPagamento) are taken. Valor is the balance still owed,
                // with null amounts read as zero.
                SqlCommand comando = new SqlCommand("select Codigo, CodVendaC, DataVencimento, TipoPagamento, isnull(Valor,0) - isnull(ValorPago,0) as Valor " +
                    "from ContaReceber where CodCliente = @CodCliente and CodEmp = @CodEmp and DataPagamento is null " +
                    "and DataVencimento < @DataLimite order by DataVencimento", conn.conectar());
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                // With a tolerance of 3 on the 10th, the limit is the 7th. A title due on the 6th
                // counts, but one due on the 7th does not, because the comparison is strict.
                comando.Parameters.AddWithValue("@DataLimite", DateTime.Today.AddDays(-diasTolerancia(codigoEmpresa)));
                SqlDataAdapter adaptador = new SqlDataAdapter(comando);
                adaptador.Fill(tabela);
            }
            finally
            {
                conn.desconectar();
            }
            return tabela;
        }

        /// <summary>
        /// Verdadeiro quando o cliente tem algum título vencido além da tolerância.
        /// </summary>
        public bool verificaInadiplenciaCliente(int codigoCliente, int codigoEmpresa)
        {
            return titulosVencidos(codigoCliente, codigoEmpresa).Rows.Count > 0;
        }
    }
}
