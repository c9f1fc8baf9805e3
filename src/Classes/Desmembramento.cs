/*
 * Handles product break-down records. A header in DesmembramentoC ties a source product to item
 * lines in DesmembramentoD, each carrying stock, desossa, cost and loss percentages. Given a
 * header code, the methods read its item lines and then either insert one stock entry per item
 * into Estoque, scaled by the stock percentage, or update each item's PrecoCusto, scaled by the
 * cost percentage. All database work goes through the Conexao field conn and, in most methods, the
 * shared comando field, with conn closed and reopened around each query. Company and user come
 * from parametros.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Principal.Classes
{
    public class Desmembramento
    {
        #region Conexão
        Conexao conn = new Conexao();
        SqlCommand comando = new SqlCommand();
        #endregion



        /// <summary>
        /// One DesmembramentoD line. The percentages are on a 0–100 scale, since they are divided
        /// by 100 when applied.
        /// </summary>
        public class produtosDesmembramento
        {
            public string codigoProduto { get; set; }
            public decimal percentualEstoque { get; set; }
            public decimal percentualDesossa { get; set; }
            public decimal percentualCusto { get; set; }
            public decimal percentualPerdas { get; set; }
        }


        /// <summary>
        /// Returns the Codigo of an active header for the product, or 0 when there is none. Passing
        /// a codigoDesossaC above zero excludes that header, so an edit does not find itself. A
        /// non-zero result means the product is already used by another active header.
        /// </summary>
        public int verificaProdutoExiste(int codigoProduto, int codigoDesossaC)
        {
            comando.Connection = conn.conectar();

            string desossaC = "";
            if (codigoDesossaC > 0)
                desossaC = " and Codigo <> @codigoDesossaC";

            conn.desconectar();

            conn.conectar();
            // The extra filter is appended only when codigoDesossaC is positive, and the matching
            // parameter is added only in the same case, so the SQL and the parameter list stay in
            // step.
            comando.CommandText = "select isnull(Codigo,0) as Codigo from DesmembramentoC  where CodProduto = @codigoProduto and Inativo = 'N' " + desossaC + " ";
            comando.Parameters.Clear();
            comando.Parameters.AddWithValue("@codigoProduto", codigoProduto.ToString());
            if (codigoDesossaC > 0)
                comando.Parameters.AddWithValue("@codigoDesossaC", codigoDesossaC.ToString());

            SqlDataReader dr = comando.ExecuteReader();
            // Only the first matching row is used when several headers are active for the product.
            dr.Read();
            if (dr.HasRows)
                return int.Parse(dr["Codigo"].ToString());
            else
                //controle não pode cadastrar um produto que esteja preenchido nela e ativo, para isso precisa inativar o produto anterior.
                return 0;
        }

        /// <summary>
        /// Inserts an Estoque entry row of type 'E' for each item of the header, with quantity
        /// estoqueEntrada × percentualEstoque / 100. Each row is linked to the entry document
        /// codigoEntradaC and noted with the header code. Nothing is inserted when the header has
        /// no items.
        /// </summary>
        public void insereEstoqueDesmembramento(string codigoDesmembramentoC, decimal estoqueEntrada, string codigoEntradaC)
        {

            Estoque estoque = new Estoque();
            comando.Connection = conn.conectar();

            //BUSCA ITENS
            List<produtosDesmembramento> itensDesmembramento = new List<produtosDesmembramento>();

            conn.desconectar();

            // The item lines are read into a list, and the connection is closed after reading,
            // before any insert runs.
            string sql = "select CodProduto, PercentualEstoque, PercentualDesossa, PercentualCusto, PercentualPerdas from DesmembramentoD where CodDesmembramentoC = @codigoDesmembramentoC";
            SqlCommand comandoItens = new SqlCommand(sql, conn.conectar());
            comandoItens.Parameters.AddWithValue("@codigoDesmembramentoC", codigoDesmembramentoC ?? "");
            conn.conectar();
            SqlDataReader dr = comandoItens.ExecuteReader();
            while (dr.Read())
            {
                produtosDesmembramento produto = new produtosDesmembramento();
                produto.codigoProduto = dr["CodProduto"].ToString();
                // decimal.Parse uses the current culture, the same one ToString used to render the
                // column value, so the round trip reads back the stored number.
                produto.percentualEstoque = decimal.Parse(dr["PercentualEstoque"].ToString());
                produto.percentualDesossa = decimal.Parse(dr["PercentualDesossa"].ToString());
                produto.percentualCusto = decimal.Parse(dr["PercentualCusto"].ToString());
                produto.percentualPerdas = decimal.Parse(dr["PercentualPerdas"].ToString());

                itensDesmembramento.Add(produto);
            }
            conn.desconectar();

            //FIM DA BUSCA ITENS

            if (itensDesmembramento.Count > 0)
            {

                for (int i = 0; i < itensDesmembramento.Count; i++)
                {
                    // Example: an entry of 1500 with an item at 80 gives 1200. Formatted with "N2"
                    // under pt-BR, that is "1.200,00"; the dots are then removed and the comma
                    // turned into a point, giving "1200.00". These steps assume ',' as the decimal
                    // separator and '.' as the group separator.
                    decimal estoqueEntradaProduto = estoqueEntrada * itensDesmembramento[i].percentualEstoque / 100;
                    var estoque1 = estoqueEntradaProduto.ToString("N2");
                    estoque1 = estoque1.Replace(".", "");
                    estoque1 = estoque1.Replace(',', '.');
                    conn.desconectar();
                    // conn is closed and reopened before each insert, while comando keeps the
                    // connection assigned at the top of the method.
                    conn.conectar();
                    // Data and DataHora use the server clock, and Venda is left empty for this
                    // entry row.
                    comando.CommandText = "insert into Estoque (CodProduto, TipoMovimento, Quantidade, Entrada, Venda, CodEmp, Data, Observacao, DataHora, Usuario) values (@codProduto, 'E', @quantidade, @entrada, '', @codEmp, getdate(), @observacao, getdate(), @usuario)";
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@codProduto", itensDesmembramento[i].codigoProduto);
                    comando.Parameters.AddWithValue("@quantidade", estoque1);
                    comando.Parameters.AddWithValue("@entrada", codigoEntradaC ?? "");
                    comando.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                    comando.Parameters.AddWithValue("@observacao", "ENTRADA DESMEMBRAMENTO: " + codigoDesmembramentoC);
                    comando.Parameters.AddWithValue("@usuario", parametros.usuario ?? "");
                    comando.ExecuteNonQuery();
                    conn.desconectar();
                }
            }
        }

        /// <summary>
        /// For each item of the header whose share custoAtual × percentualCusto / 100 is positive,
        /// updates PrecoCusto in ProdutoPreco for that product and the current company. Items with
        /// a zero cost share, or any call with a zero custoAtual, leave prices unchanged.
        /// </summary>
        public void insereCustoDesmembramento(string codigoDesmembramentoC, decimal custoAtual, string codigoEntradaC)
        {

            Estoque estoque = new Estoque();
            comando.Connection = conn.conectar();

            //BUSCA ITENS
            List<produtosDesmembramento> itensDesmembramento = new List<produtosDesmembramento>();

            conn.desconectar();

            string sql = "select CodProduto, PercentualEstoque, PercentualDesossa, PercentualCusto, PercentualPerdas from DesmembramentoD where CodDesmembramentoC = @codigoDesmembramentoC";
            SqlCommand comandoItens = new SqlCommand(sql, conn.conectar());
            comandoItens.Parameters.AddWithValue("@codigoDesmembramentoC", codigoDesmembramentoC ?? "");
            conn.conectar();
            SqlDataReader dr = comandoItens.ExecuteReader();
            while (dr.Read())
            {
                produtosDesmembramento produto = new produtosDesmembramento();
                produto.codigoProduto = dr["CodProduto"].ToString();
                produto.percentualEstoque = decimal.Parse(dr["PercentualEstoque"].ToString());
                produto.percentualDesossa = decimal.Parse(dr["PercentualDesossa"].ToString());
                produto.percentualCusto = decimal.Parse(dr["PercentualCusto"].ToString());
                produto.percentualPerdas = decimal.Parse(dr["PercentualPerdas"].ToString());

                itensDesmembramento.Add(produto);
            }
            conn.desconectar();

            //FIM DA BUSCA ITENS

            if (itensDesmembramento.Count > 0)
            {

                for (int i = 0; i < itensDesmembramento.Count; i++)
                {
                    decimal custoAtualProduto = custoAtual * itensDesmembramento[i].percentualCusto / 100;
                    if (custoAtualProduto > 0)
                    {
                        // Uses the same text conversion as the stock method: 30 at 25% gives 7.5,
                        // formatted as "7,50", then converted to "7.50".
                        var custoAtualProd = custoAtualProduto.ToString("N2");
                        custoAtualProd = custoAtualProd.Replace(".", "");
                        custoAtualProd = custoAtualProd.Replace(',', '.');
                        // A null parametros.usuario concatenates as empty, giving
                        // "|DESMEMBRAMENTO".
                        string contexto = parametros.usuario + "|" + "DESMEMBRAMENTO";

                        conn.desconectar();
                        conn.conectar();
                        // Stores the user and origin as the session's CONTEXT_INFO, truncated to
                        // 128 bytes by the varchar(128) parameter. It must run on the same
                        // connection and before the update, so that anything reading
                        // CONTEXT_INFO() during the update sees it.
                        using (var cmdCtx = new SqlCommand(@"
    DECLARE @bin VARBINARY(128);
    SET @bin = CONVERT(VARBINARY(128), @contexto);
    SET CONTEXT_INFO @bin;
", comando.Connection))
                        {
                            cmdCtx.Parameters.Add("@contexto", SqlDbType.VarChar, 128).Value = contexto;
                            cmdCtx.ExecuteNonQuery();
                        }

                        // Updates every ProdutoPreco row for the product in the current company.
                        // No row is inserted when none exists.
                        comando.CommandText = "update ProdutoPreco set PrecoCusto = @precoCusto where CodProduto = @codProduto and CodEmp = @codEmp ";
                        comando.Parameters.Clear();
                        comando.Parameters.AddWithValue("@precoCusto", custoAtualProd);
                        comando.Parameters.AddWithValue("@codProduto", itensDesmembramento[i].codigoProduto);
                        comando.Parameters.AddWithValue("@codEmp", parametros.CodEmpresa.ToString());
                        comando.ExecuteNonQuery();

                        conn.desconectar();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Codigo of the product's active header as text, or "0" when there is none. It
        /// uses a local command that hides the comando field, and closes conn only when nothing is
        /// found.
        /// </summary>
        public string verificaProdutoDesmembramento(string codigoProduto)
        {
            conn.desconectar();

            string sql = "select Codigo from DesmembramentoC where CodProduto = @codigoProduto and Inativo = 'N'";
            SqlCommand comando = new SqlCommand(sql, conn.conectar());
            comando.Parameters.AddWithValue("@codigoProduto", codigoProduto ?? "");
            conn.conectar();
            SqlDataReader dr = comando.ExecuteReader();
            if (dr.Read())
            {
                return dr["Codigo"].ToString();
            }
            else
            {
                conn.desconectar();
                return "0";
            }
        }


    }
}
