/*
 * Builds plain-text sales summaries, one per method. Each method runs a single SQL query over the
 * shared conn and appends one line starting with "- " per row to a StringBuilder, returning an
 * empty string when no rows come back. The methods don't depend on each other; each calls
 * desconectar first, then reads, then disconnects. Three of them filter by parametros.CodEmpresa,
 * while ObterResumoProdutosMargem fixes CodEmp = 1 in its SQL.
 */
using System.Linq;
using System.Text;
using ACBrLib.Eventos;
using System.Data.SqlClient;

namespace Principal.Classes
{
   public  class IAdadosVendas
    {
        Conexao conn = new Conexao();



        /// <summary>
        /// Lists the five active products with the most units sold in the current calendar month,
        /// comparing both month and year with GETDATE(), as lines like "- Name: 12 unidades".
        /// </summary>
        public string ObterResumoVendas()
        {
            var resumo = new StringBuilder();
            conn.desconectar();
            var query1 = @"SELECT TOP 5 NomeProduto, SUM(Quantidade) AS TotalVendido FROM VendaD d join VendaC c on c.Codigo = d.CodigoVendaC join Produto prd on prd.Codigo = d.CodProduto WHERE MONTH(c.DataMovimento) = MONTH(GETDATE()) AND YEAR(c.DataMovimento) = YEAR(GETDATE()) and prd.Ativo = 'S' GROUP BY NomeProduto ORDER BY TotalVendido DESC";

            var cmd = new SqlCommand(query1, conn.conectar());
            conn.conectar();
            var read = cmd.ExecuteReader();
            if (read.HasRows)
                while (read.Read())
                {
                    resumo.AppendLine($"- {read["NomeProduto"]}: {read["TotalVendido"]} unidades");
                }
            conn.desconectar();
            return resumo.ToString();

        }

        /// <summary>
        /// Groups all VendaC rows, with no company or date filter, by weekday. DATEPART is grouped
        /// too so the rows can be ordered by weekday number, and DATENAME gives names in the
        /// server's language setting. The middle figure is COUNT(*) of sales and the last is the
        /// sum of TotalVenda.
        /// </summary>
        public string ObterResumoVendasDiasDaSemana()
        {
            var resumo = new StringBuilder();
            conn.desconectar();
            var query1 = @"SELECT DATENAME(WEEKDAY, DataMovimento) AS DiaSemana, COUNT(*) AS QuantidadeVendas,
    SUM(TotalVenda) AS TotalVendido
FROM 
    VendaC
GROUP BY 
    DATENAME(WEEKDAY, DataMovimento),
    DATEPART(WEEKDAY, DataMovimento)
ORDER BY 
    DATEPART(WEEKDAY, DataMovimento)";

            var cmd = new SqlCommand(query1, conn.conectar());
            conn.conectar();
            var read = cmd.ExecuteReader();
            if (read.HasRows)
                while (read.Read())
                {
                    resumo.AppendLine($"- {read["DiaSemana"]}: {read["QuantidadeVendas"]} unidades : {read["TotalVendido"]}");
                }
            conn.desconectar();
            return resumo.ToString();
        }

        /// <summary>
        /// Takes the ten most-sold active products of company 1 with their cost and sale price.
        /// TotalVendido only decides the order and is not printed.
        /// </summary>
        public string ObterResumoProdutosMargem()
        {
            var resumo = new StringBuilder();
            conn.desconectar();
            var query1 = @"SELECT TOP 10 prd.Codigo, prd.Descricao, pre.PrecoCusto, pre.PrecoVenda, SUM(vd.Quantidade) AS TotalVendido FROM Produto prd JOIN ProdutoPreco pre ON pre.CodProduto = prd.Codigo JOIN VendaD vd ON vd.CodProduto = prd.Codigo WHERE pre.CodEmp = 1 AND prd.Ativo = 'S' GROUP BY prd.Codigo, prd.Descricao, pre.PrecoCusto, pre.PrecoVenda ORDER BY SUM(vd.Quantidade) DESC";

            var cmd = new SqlCommand(query1, conn.conectar());
            conn.conectar();
            var read = cmd.ExecuteReader();
            if (read.HasRows)
                while (read.Read())
                {
                    resumo.AppendLine($"- {read["Codigo"]} Código do Produto: {read["Descricao"]} , {read["PrecoCusto"]} Custo do Produto, {read["PrecoVenda"]} Preço de Venda do Produto");
                }
            conn.desconectar();
            return resumo.ToString();

        }

        /// <summary>
        /// MediaDiaria is the quantity sold over the last 30 days divided by the number of distinct
        /// sale days; for example, 60 units across 20 days gives 3. Because c.CodEmp is filtered in
        /// WHERE, only products with a sale for this company in that window appear.
        /// </summary>
        public string ObterProdutosVenda()
        {
            var resumo = new StringBuilder();
            conn.desconectar();
            var query1 = @"SELECT top 50 p.Codigo, p.Descricao, e.EstoqueAtual, ISNULL(SUM(v.Quantidade)/COUNT(DISTINCT CONVERT(date, c.DataMovimento)), 0) AS MediaDiaria FROM Produto p JOIN ProdutoEstoque e ON e.CodProduto = p.Codigo LEFT JOIN VendaD v ON v.CodProduto = p.Codigo join VendaC c on c.Codigo = v.CodigoVendaC AND c.DataMovimento >= DATEADD(DAY, -30, GETDATE()) WHERE p.Ativo = 'S' and e.CodEmp = @CodEmp and c.CodEmp = @CodEmp GROUP BY p.Codigo, p.Descricao, e.EstoqueAtual";

            var cmd = new SqlCommand(query1, conn.conectar());
            cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            var read = cmd.ExecuteReader();
            if (read.HasRows)
                while (read.Read())
                {
                    resumo.AppendLine($"- {read["Codigo"]} Código do Produto: {read["Descricao"]} , {read["EstoqueAtual"]} Estoque Atual do Produto, {read["MediaDiaria"]} Média de Venda diária do produto");
                }
            conn.desconectar();
            return resumo.ToString();

        }

        /// <summary>
        /// Yields a single "- Segment" line for the current company, or "- " with an empty segment
        /// when the column is null.
        /// </summary>
        public string ObterSegmentoEmpresa()
        {
            var resumo = new StringBuilder();
            conn.desconectar();
            var query1 = @"Select isnull(Segmento,'') Segmento from Empresa where Codigo = @CodEmp";

            var cmd = new SqlCommand(query1, conn.conectar());
            cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            var read = cmd.ExecuteReader();
            if (read.HasRows)
                while (read.Read())
                {
                    resumo.AppendLine($"- {read["Segmento"]}");
                }
            conn.desconectar();
            return resumo.ToString();

        }

        /// <summary>
        /// Finds up to ten active products with stock above zero whose latest sale for this company
        /// is more than 30 days old. Style 103 formats that date as dd/mm/yyyy.
        /// </summary>
        public string ObterResumoProdutoSemGiro()
        {
            var resumo = new StringBuilder();
            conn.desconectar();
            var query1 = @"SELECT Top 10 p.Codigo, p.Descricao, convert(varchar, MaX(v.DataMovimento), 103) as DataMovimento FROM Produto p inner join VendaD d on d.CodProduto = p.Codigo LEFT JOIN VendaC v ON v.Codigo = d.CodigoVendaC join ProdutoEstoque est on est.CodProduto = p.Codigo where v.CodEmp = @CodEmp and est.CodEmp = @CodEmp and est.EstoqueAtual > 0 and p.Ativo = 'S'  GROUP BY p.Codigo, p.Descricao HAVING MAX(v.DataMovimento) < DATEADD(DAY, -30, GETDATE()) OR MAX(v.DataMovimento) IS NULL ORDER BY Descricao";

            var cmd = new SqlCommand(query1, conn.conectar());
            cmd.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
            conn.conectar();
            var read = cmd.ExecuteReader();
            if (read.HasRows)
                while (read.Read())
                {
                    resumo.AppendLine($"-  {read["Descricao"]} , {read["DataMovimento"]} Data Última Venda");
                }
            conn.desconectar();
            return resumo.ToString();

        }
    }

    

}
