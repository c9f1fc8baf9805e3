// Estoque: Writes stock movements into table Estoque (as
// AcertoEstoque does) and checks a product's stock before a sale.
using Principal.Classes;
using System;
using System.Data.SqlClient;

namespace Principal
{
    public class Estoque
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Grava um movimento de estoque do produto. tipoMovimento "Entrada"/"E" grava 'E',
        /// "Saida"/"S" grava 'S'. Devolve falso quando não gravou.
        /// </summary>
        public bool insereEstoque(string codigoProduto, string tipoMovimento, float quantidade, int codigoEmpresa, string observacao, string usuario)
        {
            string tipo = tipoMovimento ?? "";
            if (tipo.StartsWith("E", StringComparison.OrdinalIgnoreCase))
                tipo = "E";
            else if (tipo.StartsWith("S", StringComparison.OrdinalIgnoreCase))
                tipo = "S";

            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("INSERT INTO Estoque(CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario) " +
                    "VALUES (@codProduto, @tipoMovimento, @quantidade, 0, 0, @codEmp, getdate(), @observacao, getdate(), @usuario)", conn.conectar());
                comando.Parameters.AddWithValue("@codProduto", codigoProduto);
                comando.Parameters.AddWithValue("@tipoMovimento", tipo);
                comando.Parameters.AddWithValue("@quantidade", Math.Round((decimal)quantidade, 4));
                comando.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                comando.Parameters.AddWithValue("@observacao", observacao ?? "");
                comando.Parameters.AddWithValue("@usuario", usuario ?? "");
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
        /// "S" quando o estoque atual do produto cobre a quantidade. Quando não cobre, devolve a
        /// regra do parâmetro dinâmico VENDA_ESTOQUE_NEGATIVO: "N" (não vende) ou "A" (vende com
        /// aviso).
        /// </summary>
        public string verificaEstoqueNegativo(string codigoProduto, int codigoEmpresa, float quantidade)
        {
            decimal estoqueAtual = 0;
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT ISNULL(EstoqueAtual, 0) AS EstoqueAtual FROM ProdutoEstoque WHERE CodProduto = @codProduto AND CodEmp = @codEmp", conn.conectar());
                comando.Parameters.AddWithValue("@codProduto", codigoProduto);
                comando.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                object valor = comando.ExecuteScalar();
                if (valor != null && valor != DBNull.Value)
                    estoqueAtual = Convert.ToDecimal(valor);
            }
            finally
            {
                conn.desconectar();
            }

            if (estoqueAtual >= (decimal)quantidade)
                return "S";

            BuscaParametroDinamico pd = new BuscaParametroDinamico();
            return pd.buscaParametroDinamico("VENDA_ESTOQUE_NEGATIVO", codigoEmpresa, "ESTOQUE", "VENDA DE PRODUTO SEM ESTOQUE SUFICIENTE. S=PERMITE, N=NÃO PERMITE, A=PERMITE COM AVISO. PADRÃO=S", "S");
        }
    }
}
