// Receita: production of a recipe when its finished product is sold (raw materials of ReceitaD
// leave stock, the finished product of ReceitaC enters), and its reversal when the sale is
// deleted; the same quantities as the PDV's in-transaction production (PDV.ProducaoReceita.cs).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Principal
{
    public class Receita
    {
        Conexao conn = new Conexao();
        Estoque estoque = new Estoque();

        /// <summary>
        /// Produz a receita para a quantidade vendida. Devolve "" quando produziu, senão a
        /// mensagem do erro.
        /// </summary>
        public string produzReceita(int codigoReceita, int codigoEmpresa, float quantidade, string codigoProduto, string codigoVenda)
        {
            return movimentaReceita(codigoReceita, codigoEmpresa, quantidade, "S", "E", "PRODUCAO DA RECEITA: " + codigoReceita.ToString() + " VENDA: " + codigoVenda);
        }

        /// <summary>
        /// Desfaz a produção da receita (matéria-prima volta ao estoque, produto final sai).
        /// Devolve "" quando desfez, senão a mensagem do erro.
        /// </summary>
        public string cancelarReceita(int codigoReceita, int codigoEmpresa, float quantidade, string codigoProduto)
        {
            return movimentaReceita(codigoReceita, codigoEmpresa, quantidade, "E", "S", "CANCELAMENTO DA RECEITA: " + codigoReceita.ToString() + " PRODUTO: " + codigoProduto);
        }

        string movimentaReceita(int codigoReceita, int codigoEmpresa, float quantidade, string movimentoMateriaPrima, string movimentoProdutoFinal, string observacao)
        {
            string codigoProdutoFinal = "";
            decimal quantidadeReceita = 0;
            List<KeyValuePair<string, decimal>> itens = new List<KeyValuePair<string, decimal>>();
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT CodProduto, isnull(Quantidade,0) Quantidade from ReceitaC where Codigo = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", codigoReceita);
                SqlDataReader dr = comando.ExecuteReader();
                if (dr.Read())
                {
                    codigoProdutoFinal = dr["CodProduto"].ToString();
                    quantidadeReceita = Convert.ToDecimal(dr["Quantidade"]);
                }
                dr.Close();

                comando = new SqlCommand("SELECT CodProduto, isnull(Quantidade,0) Quantidade from ReceitaD where CodReceitaC = @Codigo", conn.conectar());
                comando.Parameters.AddWithValue("@Codigo", codigoReceita);
                dr = comando.ExecuteReader();
                while (dr.Read())
                    itens.Add(new KeyValuePair<string, decimal>(dr["CodProduto"].ToString(), Convert.ToDecimal(dr["Quantidade"])));
                dr.Close();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                conn.desconectar();
            }

            if (codigoProdutoFinal == "" || quantidadeReceita <= 0)
                return "Receita sem produto final ou quantidade: " + codigoReceita.ToString();
            if (itens.Count == 0)
                return "Receita sem matéria-prima: " + codigoReceita.ToString();

            foreach (KeyValuePair<string, decimal> item in itens)
            {
                if (!estoque.insereEstoque(item.Key, movimentoMateriaPrima, (float)((decimal)quantidade * item.Value), codigoEmpresa, observacao, parametros.usuario))
                    return "Não foi possível movimentar o estoque do produto " + item.Key;
            }
            if (!estoque.insereEstoque(codigoProdutoFinal, movimentoProdutoFinal, (float)((decimal)quantidade * quantidadeReceita), codigoEmpresa, observacao, parametros.usuario))
                return "Não foi possível movimentar o estoque do produto " + codigoProdutoFinal;
            return "";
        }
    }
}
