// VerificaPrecoPromocaoProduto: The promotional price
// in force today and the chilled-product surcharge of a product (table ProdutoPreco).
using System;
using System.Data.SqlClient;

namespace Principal
{
    public class VerificaPrecoPromocaoProduto
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Preço de promoção do produto na empresa quando hoje está dentro do período da promoção
        /// (datas diferentes de 01/01/1900 e preço maior que zero); senão 0.
        /// </summary>
        public decimal buscaPrecoPromocao(int codigoProduto, int codigoEmpresa)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT PrecoPromocao FROM ProdutoPreco WHERE CodProduto = @codProduto AND CodEmp = @codEmp " +
                    "AND DataInicioPromocao <= @dataAtual AND DataFimPromocao >= @dataAtual " +
                    "AND DataInicioPromocao <> '1900-01-01' AND DataFimPromocao <> '1900-01-01' AND ISNULL(PrecoPromocao, 0) > 0", conn.conectar());
                comando.Parameters.AddWithValue("@codProduto", codigoProduto);
                comando.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@dataAtual", DateTime.Today);
                object valor = comando.ExecuteScalar();
                return valor == null || valor == DBNull.Value ? 0 : Convert.ToDecimal(valor);
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Valor a acrescentar quando o produto é vendido gelado (ProdutoPreco.DiferencaGelado);
        /// 0 quando não há.
        /// </summary>
        public decimal buscaPrecoGelado(int codigoProduto, int codigoEmpresa)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT ISNULL(DiferencaGelado, 0) FROM ProdutoPreco WHERE CodProduto = @codProduto AND CodEmp = @codEmp", conn.conectar());
                comando.Parameters.AddWithValue("@codProduto", codigoProduto);
                comando.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                object valor = comando.ExecuteScalar();
                return valor == null || valor == DBNull.Value ? 0 : Convert.ToDecimal(valor);
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
