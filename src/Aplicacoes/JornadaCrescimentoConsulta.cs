// Written from its caller (Aplicacoes/JornadaCrescimento.cs): the default query of the "products
// without cost" growth mission.
using System.Data;
using System.Data.SqlClient;

namespace Principal.Aplicacoes
{
    public static class JornadaCrescimentoConsulta
    {
        /// <summary>
        /// Produtos ativos cujo preço de custo na empresa está vazio ou zerado, com as colunas que a
        /// missão exige: CodProduto, Descricao, PrecoCusto e PrecoVenda.
        /// </summary>
        public static DataTable ConsultarProdutosSemCusto(int codigoEmpresa)
        {
            Conexao conn = new Conexao();
            try
            {
                string sql = "select prd.Codigo as CodProduto, prd.Descricao, isnull(pre.PrecoCusto,0) as PrecoCusto, isnull(pre.PrecoVenda,0) as PrecoVenda " +
                             "from Produto prd inner join ProdutoPreco pre on pre.CodProduto = prd.Codigo " +
                             "where prd.Ativo = 'S' and pre.CodEmp = @CodEmp and isnull(pre.PrecoCusto,0) = 0 order by prd.Descricao";
                SqlCommand comando = new SqlCommand(sql, conn.conectar());
                comando.Parameters.AddWithValue("@CodEmp", codigoEmpresa);
                DataTable tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                return tabela;
            }
            finally
            {
                conn.desconectar();
            }
        }
    }
}
