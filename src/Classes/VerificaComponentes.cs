// VerificaComponentes: Products made of components
// (table ProdutoComponentes, CodProdutoBase = the product sold, CodProduto = a component) move the
// stock of their components instead of their own, as PDV.InserirEstoqueComponentesPdvSeguro does.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace Principal.Classes
{
    public class VerificaComponentes
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// "S" quando o produto tem componentes, senão "N".
        /// </summary>
        public string verificaSeComponentes(int codigoProduto)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT TOP 1 1 FROM ProdutoComponentes WHERE CodProdutoBase = @codProdutoBase", conn.conectar());
                comando.Parameters.AddWithValue("@codProdutoBase", codigoProduto);
                return comando.ExecuteScalar() != null ? "S" : "N";
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Verdadeiro quando a venda baixou o estoque do produto pelos componentes (movimentos de
        /// Estoque da venda com CodProdutoBase = o produto), então o cancelamento devolve os
        /// componentes.
        /// </summary>
        public bool verificaComponenteCancelar(int codigoProduto, string codigoVenda)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT TOP 1 1 FROM Estoque WHERE CodProdutoBase = @codProdutoBase AND Venda = @venda", conn.conectar());
                comando.Parameters.AddWithValue("@codProdutoBase", codigoProduto);
                comando.Parameters.AddWithValue("@venda", codigoVenda);
                return comando.ExecuteScalar() != null;
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Saída ('S') de cada componente do produto: quantidade vendida vezes a quantidade do
        /// componente. quantidade vem como o texto da grade (ex. "1,500").
        /// </summary>
        public void insereEstoqueProdutosComponentes(int codigoProdutoBase, string quantidade, string codigoVenda, string data, int codigoEmpresa, string observacao, int codigoTroca)
        {
            gravaMovimentoComponentes("S", codigoProdutoBase, quantidade, codigoVenda, data, codigoEmpresa, observacao, codigoTroca);
        }

        /// <summary>
        /// Entrada ('E') de volta de cada componente do produto, ao excluir a venda.
        /// </summary>
        public void retiraEstoqueProdutosComponentes(int codigoProdutoBase, string quantidade, string codigoVenda, string data, int codigoEmpresa, string observacao)
        {
            gravaMovimentoComponentes("E", codigoProdutoBase, quantidade, codigoVenda, data, codigoEmpresa, observacao, 0);
        }

        private void gravaMovimentoComponentes(string tipoMovimento, int codigoProdutoBase, string quantidade, string codigoVenda, string data, int codigoEmpresa, string observacao, int codigoTroca)
        {
            decimal quantidadeBase = converteQuantidade(quantidade);

            try
            {
                // Components are read first: the reader must be closed before the inserts.
                List<Tuple<int, decimal>> componentes = new List<Tuple<int, decimal>>();
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT CodProduto, Quantidade FROM ProdutoComponentes WHERE CodProdutoBase = @codProdutoBase", conn.conectar());
                comando.Parameters.AddWithValue("@codProdutoBase", codigoProdutoBase);
                using (SqlDataReader dr = comando.ExecuteReader())
                {
                    while (dr.Read())
                        componentes.Add(new Tuple<int, decimal>(Convert.ToInt32(dr["CodProduto"]), Convert.ToDecimal(dr["Quantidade"])));
                }

                foreach (Tuple<int, decimal> componente in componentes)
                {
                    comando = new SqlCommand("INSERT INTO Estoque (CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, CodProdutoBase, CodTrocaC, DataHora, Usuario) " +
                        "VALUES (@codProduto, @tipoMovimento, @quantidade, 0, @venda, @codEmp, @data, @observacao, @codProdutoBase, @codTroca, getdate(), @usuario)", conn.conectar());
                    comando.Parameters.AddWithValue("@codProduto", componente.Item1);
                    comando.Parameters.AddWithValue("@tipoMovimento", tipoMovimento);
                    comando.Parameters.AddWithValue("@quantidade", componente.Item2 * quantidadeBase);
                    comando.Parameters.AddWithValue("@venda", codigoVenda ?? "0");
                    comando.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                    comando.Parameters.AddWithValue("@data", data);
                    comando.Parameters.AddWithValue("@observacao", observacao ?? "");
                    comando.Parameters.AddWithValue("@codProdutoBase", codigoProdutoBase);
                    comando.Parameters.AddWithValue("@codTroca", codigoTroca);
                    comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");
                    comando.ExecuteNonQuery();
                }
            }
            finally
            {
                conn.desconectar();
            }
        }

        // Grid text in the Brazilian format ("1.234,500"); a text without a comma is read as
        // invariant ("2.5").
        private static decimal converteQuantidade(string quantidade)
        {
            string texto = (quantidade ?? "").Trim();
            if (texto == "")
                return 0;
            if (texto.Contains(","))
                return decimal.Parse(texto, NumberStyles.Number, new CultureInfo("pt-BR"));
            return decimal.Parse(texto, NumberStyles.Number, CultureInfo.InvariantCulture);
        }
    }
}
