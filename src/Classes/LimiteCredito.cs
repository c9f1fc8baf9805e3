using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    /// <summary>
    /// Limite de crédito do cliente para vendas em crediário (Cliente.LimiteCredito).
    /// </summary>
    public class LimiteCredito
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Saldo em aberto do cliente no crediário: os títulos CRD ainda não pagos da empresa.
        /// </summary>
        public decimal saldoDevedor(string codigoCliente, string codigoEmpresa)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select isnull(sum(isnull(Valor,0) - isnull(ValorPago,0)),0) from ContaReceber " +
                    "where CodCliente = @CodCliente and CodEmp = @CodEmp and TipoPagamento = 'CRD' and DataPagamento is null", conn.conectar());
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                return Convert.ToDecimal(comando.ExecuteScalar());
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Verdadeiro quando a compra, somada ao que o cliente já deve no crediário, passa do seu
        /// limite de crédito. Cliente sem limite cadastrado (nulo) não é verificado.
        /// Exemplo: limite 500,00, devendo 400,00, compra de 150,00: 550,00 passa do limite.
        /// </summary>
        public bool verificaLimite(string codigoCliente, string codigoEmpresa, float valorCompra)
        {
            object limite;
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("select LimiteCredito from Cliente where Codigo = @CodCliente", conn.conectar());
                comando.Parameters.AddWithValue("@CodCliente", codigoCliente);
                limite = comando.ExecuteScalar();
            }
            finally
            {
                conn.desconectar();
            }

            if (limite == null || limite == DBNull.Value) return false;

            decimal valorLimite = Convert.ToDecimal(limite);
            decimal devendo = saldoDevedor(codigoCliente, codigoEmpresa);
            decimal compra = Math.Round((decimal)valorCompra, 2);

            return devendo + compra > valorLimite;
        }
    }
}
