// Cashback: writes the customer's cashback credits (C) and debits (D) of a sale into table
// Cashback, the same rows PDV.Finalizacao.cs writes inside the sale's transaction.
using System;
using System.Data.SqlClient;
using System.Globalization;

namespace Principal.Classes
{
    public class Cashback
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// valor chega com ponto decimal ("12.50"). Clientes de código 3 ou menor não recebem
        /// cashback. Devolve falso quando não gravou.
        /// </summary>
        public bool insereCashbach(string debitoCredito, string valor, int codigoVenda, int codigoEmpresa, string observacao, int codigoCliente, string usuario)
        {
            if (codigoCliente <= 3)
                return false;

            decimal valorCashback;
            if (!decimal.TryParse(valor, NumberStyles.Number, CultureInfo.InvariantCulture, out valorCashback))
                return false;

            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("INSERT INTO Cashback (DebitoCredito, Valor, CodVendaC, CodEmp, DataHora, Observacao, CodCliente, Data, Usuario) " +
                    "VALUES (@DebitoCredito, @Valor, @CodVendaC, @CodEmp, getdate(), @Observacao, @CodCliente, getdate(), @Usuario)", conn.conectar());
                comando.Parameters.AddWithValue("@DebitoCredito", debitoCredito);
                comando.Parameters.AddWithValue("@Valor", valorCashback);
                comando.Parameters.AddWithValue("@CodVendaC", codigoVenda);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@Observacao", observacao ?? "");
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                comando.Parameters.AddWithValue("@Usuario", usuario ?? "");
                comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Saldo de cashback do cliente: créditos menos débitos da empresa.
        /// </summary>
        public decimal saldoCashback(int codigoCliente, int codigoEmpresa)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT isnull(sum(case when DebitoCredito = 'C' then Valor else -Valor end), 0) as Saldo from Cashback where CodCliente = @CodCliente and CodEmp = @CodEmp", conn.conectar());
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                object saldo = comando.ExecuteScalar();
                return saldo == null || saldo == DBNull.Value ? 0 : Convert.ToDecimal(saldo);
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
