/*
 * Reads product composition rows from ProdutoComponentes and writes recalculated cost prices into
 * ProdutoPreco for the company in parametros.CodEmpresa. Before each update, the current user
 * tagged with COMPONENTES is written to the session's CONTEXT_INFO so the trigger can read who
 * changed the price.
 */
using Principal.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Principal.Classes
{
    class Componentes
    {
        Conexao conn = new Conexao();
        /// <summary>
        /// Kept as a field and reused for the CONTEXT_INFO statement's connection and for every
        /// update in the loop.
        /// </summary>
        SqlCommand comando = new SqlCommand();
        public class produtosComponente
        {
            public string codigoProdutoBase { get; set; }
        }
        public class produtosComponentes
        {
            public string codigoProduto { get; set; }
            public decimal quantidade { get; set; }
        }
        /// <summary>
        /// Returns one entry per row listing a base product of codigoProduto, or an empty list when
        /// there are none.
        /// </summary>
        public List<produtosComponente> verificaProdutoComponente(string codigoProduto)
        {
            List<produtosComponente> lista = new List<produtosComponente>();
            conn.desconectar();
            string SQL = "select CodProdutoBase from ProdutoComponentes where CodProduto = @CodProduto";
            SqlCommand comando = new SqlCommand(SQL, conn.conectar());
            comando.Parameters.AddWithValue("@CodProduto", codigoProduto ?? "");
            conn.conectar();
            SqlDataReader reader = comando.ExecuteReader();

            while (reader.Read())
            {
                produtosComponente produtosComponente = new produtosComponente();
                produtosComponente.codigoProdutoBase = reader["CodProdutoBase"].ToString();
                lista.Add(produtosComponente);
            }
            conn.desconectar();
            return lista;
        }
        /// <summary>
        /// Each matching row gives a cost of custoAtual times its Quantidade, written to
        /// ProdutoPreco for the current company.
        /// </summary>
        public void atualizaCustoProdutoComponentes(string codigoProdutoBase, decimal custoAtual)
        {
            Estoque estoque = new Estoque();
            comando.Connection = conn.conectar();
            string SQL;
            List<produtosComponentes> lista = new List<produtosComponentes>();
            conn.desconectar();
            SQL = "select CodProdutoBase, Quantidade from ProdutoComponentes where CodProdutoBase = @CodProdutoBase";
            SqlCommand cmdSelect = new SqlCommand(SQL, conn.conectar());
            cmdSelect.Parameters.AddWithValue("@CodProdutoBase", codigoProdutoBase ?? "");
            conn.conectar();
            SqlDataReader reader = cmdSelect.ExecuteReader();

            while (reader.Read())
            {
                produtosComponentes produtosComponentes = new produtosComponentes();
                produtosComponentes.codigoProduto = reader["CodProdutoBase"].ToString();
                produtosComponentes.quantidade = Convert.ToDecimal(reader["Quantidade"].ToString());
                lista.Add(produtosComponentes);
            }
            conn.desconectar();
            if (lista.Count > 0)
            {
                for (int i = 0; i < lista.Count; i++)
                {

                    // N2 rounds to two decimals with the current culture's separators, and the
                    // replacements assume '.' grouping and ',' decimals. For example, 1234.5 × 2
                    // gives "2.469,00", then "2469,00", then "2469.00".
                    decimal custoComponente = (custoAtual * lista[i].quantidade);
                    string valor = custoComponente.ToString("N2");
                    valor = valor.Replace(".", "");
                    valor = valor.Replace(',', '.');
                    // Envia o usuario que esta fazendo a atualizacao do estoque para a trigger
                    string contexto = parametros.usuario + "|COMPONENTES";
                    // CONTEXT_INFO belongs to the session, so it is set through comando.Connection
                    // immediately before the update that runs on that same connection.
                    conn.desconectar();
                    conn.conectar();
                    using (SqlCommand cmdCtx = new SqlCommand(@"
    DECLARE @bin VARBINARY(128);
    SET @bin = CONVERT(VARBINARY(128), @contexto);
    SET CONTEXT_INFO @bin;
", comando.Connection))
                    {
                        cmdCtx.Parameters.Add("@contexto", SqlDbType.VarChar, 128).Value = contexto;
                        cmdCtx.ExecuteNonQuery();
                    }
                    comando.CommandText = "update ProdutoPreco set PrecoCusto = @PrecoCusto where CodProduto = @CodProduto and CodEmp = @CodEmp ";
                    // Needed because comando is reused on every pass; adding the same parameter
                    // names again would make the command fail.
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@PrecoCusto", valor);
                    comando.Parameters.AddWithValue("@CodProduto", lista[i].codigoProduto ?? "");
                    comando.Parameters.AddWithValue("@CodEmp", parametros.CodEmpresa.ToString());
                    comando.ExecuteNonQuery();
                    conn.desconectar();

                }

            }
        }
    }
}
