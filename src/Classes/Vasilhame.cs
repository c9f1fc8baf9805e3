/*
 * Checks and consumes container balances for the products of a sale. The single-product overload
 * validates a pt-BR quantity and forwards it to the dictionary overload, which shows the
 * LeituraVasilhame dialog once for every container in the sale. A release by the user ends there
 * with true. Otherwise the read control code goes to consumirSaldos, which in one transaction
 * locks the VasilhameControleC header, deducts each requested quantity from its VasilhameControleD
 * rows and marks the header used once nothing is left. Any shortfall or error rolls everything
 * back and returns false.
 */
using Newtonsoft.Json.Linq;
using Principal.Aplicacoes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;

namespace Principal.Classes
{
    public class Vasilhame
    {
        /// <summary>
        /// Connection helper. consumirSaldos calls desconectar before connecting and again in its
        /// finally block.
        /// </summary>
        private readonly Conexao conn = new Conexao();

        /// <summary>
        /// Rejects a blank code and any quantity that is not a positive pt-BR number, where '.'
        /// groups thousands and ',' marks decimals. For example, "1.234,50" is 1234.50, while "0"
        /// or "abc" gives false.
        /// </summary>
        public bool buscaVasilhame(string codigovasilhameproduto, string quantidadeproduto, string codigoempresa)
        {
            decimal quantidade;

            if (string.IsNullOrWhiteSpace(codigovasilhameproduto) ||
                !decimal.TryParse(
                    quantidadeproduto,
                    NumberStyles.Number,
                    CultureInfo.GetCultureInfo("pt-BR"),
                    out quantidade) ||
                quantidade <= 0m)
            {
                return false;
            }

            // The trimmed code and the parsed quantity become a one-entry map, so both overloads
            // share the same dialog and transaction.
            return buscaVasilhame(
                new Dictionary<string, decimal>
                {
                    { codigovasilhameproduto.Trim(), quantidade }
                },
                codigoempresa);
        }

        /// <summary>
        /// Valida a senha UMA UNICA VEZ e consome os saldos dos vasilhames pedidos
        /// em todos os produtos do pedido/NFC-e. Necessario porque VasilhameControleD
        /// consome por codigo de vasilhame; vender dois produtos com o mesmo vasilhame
        /// em chamadas separadas poderia reutilizar a mesma senha.
        /// </summary>
        public bool buscaVasilhame(Dictionary<string, decimal> quantidadesPorVasilhame, string codigoEmpresa)
        {
            // A null map is refused. An empty map passes without showing the dialog, since there
            // is nothing to consume.
            if (quantidadesPorVasilhame == null)
                return false;

            if (quantidadesPorVasilhame.Count == 0)
                return true;

            // A single blank code or non-positive quantity refuses the whole request before the
            // dialog opens.
            if (quantidadesPorVasilhame.Any(item => string.IsNullOrWhiteSpace(item.Key) || item.Value <= 0m))
                return false;

            using (LeituraVasilhame leitura = new LeituraVasilhame())
            {
                leitura.ShowDialog();

                // A release by the user skips balance consumption entirely.
                if (leitura.LiberacaoPorUsuario)
                    return true;

                // If the dialog returns no code there is nothing to consume against, so the sale
                // is refused.
                if (string.IsNullOrWhiteSpace(leitura.codigo))
                    return false;

                return consumirSaldos(
                    leitura.codigo,
                    codigoEmpresa,
                    quantidadesPorVasilhame);
            }
        }

        private bool consumirSaldos(string codigoControle,
            string codigoEmpresa,
            Dictionary<string, decimal> quantidadesPorVasilhame)
        {
            SqlConnection conexao = null;

            try
            {
                conn.desconectar();

                conexao = conn.conectar();

                using (SqlTransaction transacao = conexao.BeginTransaction())
                {
                    // UPDLOCK and HOLDLOCK keep the header row locked until commit or rollback, so
                    // a second sale reading the same code waits instead of using it at the same
                    // time. Only unused headers of the given company qualify.
                    using (SqlCommand comandoControle = new SqlCommand(@"
                        SELECT Codigo
                        FROM VasilhameControleC WITH (UPDLOCK, HOLDLOCK)
                        WHERE Codigo = @CodigoControle
                          AND CodEmp = @CodigoEmpresa
                          AND Utilizado = 'N';", conexao, transacao))
                    {
                        comandoControle.Parameters.AddWithValue("@CodigoControle", codigoControle);
                        comandoControle.Parameters.AddWithValue("@CodigoEmpresa", codigoEmpresa);

                        if (comandoControle.ExecuteScalar() == null)
                        {
                            transacao.Rollback();
                            return false;
                        }
                    }

                    // Keys are processed in sorted order, so calls that touch several containers
                    // lock detail rows in the same sequence.
                    foreach (KeyValuePair<string, decimal> item in
                        quantidadesPorVasilhame.OrderBy(item => item.Key))
                    {
                        DataTable detalhes = new DataTable();

                        using (SqlCommand comandoDetalhes = new SqlCommand(@"
                            SELECT Codigo,
                                   Quantidade - QuantidadeUtilizada AS Saldo
                            FROM VasilhameControleD WITH (UPDLOCK, HOLDLOCK)
                            WHERE CodVasilhameControleC = @CodigoControle
                              AND CodVasilhame = @CodigoVasilhame
                              AND Quantidade > QuantidadeUtilizada
                            ORDER BY Codigo;", conexao, transacao))
                        {
                            comandoDetalhes.Parameters.AddWithValue("@CodigoControle", codigoControle);
                            comandoDetalhes.Parameters.AddWithValue("@CodigoVasilhame", item.Key);

                            using (SqlDataReader reader = comandoDetalhes.ExecuteReader())
                            {
                                detalhes.Load(reader);
                            }
                        }

                        // The total is checked before any update, so a container with too little
                        // balance fails before any of its rows is changed.
                        decimal saldoTotal = detalhes.Rows
                            .Cast<DataRow>()
                            .Sum(row => Convert.ToDecimal(row["Saldo"]));

                        if (saldoTotal < item.Value)
                        {
                            transacao.Rollback();
                            return false;
                        }

                        // Spreads the quantity over the detail rows in Codigo order. Example: with
                        // balances of 3 and 5 and 6 requested, 3 is taken from the first row and 3
                        // from the second, leaving 2.
                        decimal restante = item.Value;

                        foreach (DataRow row in detalhes.Rows)
                        {
                            if (restante <= 0)
                                break;

                            decimal saldo = Convert.ToDecimal(row["Saldo"]);
                            decimal usar = Math.Min(restante, saldo);

                            // The WHERE repeats the balance test, so an update that would overdraw
                            // a row changes nothing. Any row count other than 1 rolls back.
                            using (SqlCommand comando = new SqlCommand(@"
                                UPDATE VasilhameControleD
                                SET QuantidadeUtilizada =
                                    QuantidadeUtilizada + @Quantidade
                                WHERE Codigo = @CodigoDetalhe
                                  AND Quantidade - QuantidadeUtilizada
                                      >= @Quantidade;", conexao, transacao))
                            {
                                comando.Parameters.AddWithValue("@CodigoDetalhe", row["Codigo"]);

                                SqlParameter parametroQuantidade =
                                    comando.Parameters.Add("@Quantidade", SqlDbType.Decimal);

                                // The quantity is sent as decimal(18,2).
                                parametroQuantidade.Precision = 18;
                                parametroQuantidade.Scale = 2;
                                parametroQuantidade.Value = usar;

                                if (comando.ExecuteNonQuery() != 1)
                                {
                                    transacao.Rollback();
                                    return false;
                                }
                            }

                            restante -= usar;
                        }
                    }

                    // The header becomes Utilizado = 'S' only when no detail row of this control
                    // code has balance left. Otherwise it stays 'N', and the same code can be read
                    // again for the remainder.
                    using (SqlCommand comandoPai = new SqlCommand(@"
                        UPDATE VasilhameControleC
                        SET Utilizado = 'S'
                        WHERE Codigo = @CodigoControle
                          AND CodEmp = @CodigoEmpresa
                          AND NOT EXISTS (
                              SELECT 1
                              FROM VasilhameControleD
                              WHERE CodVasilhameControleC = @CodigoControle
                                AND Quantidade > QuantidadeUtilizada
                          );", conexao, transacao))
                    {
                        comandoPai.Parameters.AddWithValue("@CodigoControle", codigoControle);
                        comandoPai.Parameters.AddWithValue("@CodigoEmpresa", codigoEmpresa);

                        comandoPai.ExecuteNonQuery();
                    }

                    // Nothing is saved until this commit; every earlier return rolls back first.
                    transacao.Commit();

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors are traced and reported as false. The uncommitted transaction is rolled
                // back when the using block disposes it.
                System.Diagnostics.Trace.TraceError(
                    "Erro ao consumir saldos de vasilhame: {0}", ex);

                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns inside the transaction.
                conn.desconectar();
            }
        }
    }
}
