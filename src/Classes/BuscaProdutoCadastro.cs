using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    /// <summary>
    /// Product lookups by barcode against the EAN table.
    /// </summary>
    public class BuscaProdutoCadastro
    {
        private Conexao conn = new Conexao();
        private SqlCommand comando = new SqlCommand();

        /// <summary>
        /// Retorna o Código do Produto associado ao EAN informado (via tabela EAN).
        /// Se não encontrar, retorna 0.
        /// </summary>
        public int buscaProdutoEAN(string ean)
        {
            if (string.IsNullOrWhiteSpace(ean))
                return 0;

            // TOP 1 returns a single product even if several rows share the EAN. Which one is
            // returned depends on the database.
            const string sql = @"
        SELECT TOP 1 CodProduto
        FROM EAN
        WHERE EAN = @EAN";

            ConexaoNova make_conexao = new ConexaoNova();

            using (SqlConnection conn = make_conexao.Abrir())
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                // Trimmed so pasted or scanned values with surrounding spaces still match.
                cmd.Parameters.AddWithValue("@EAN", ean.Trim());

                object result = cmd.ExecuteScalar();

                // No row, or a NULL CodProduto, is reported as 0. Callers must therefore treat 0
                // as "not found".
                if (result == null || result == DBNull.Value)
                    return 0;

                return Convert.ToInt32(result);
            }
        }

        /// <summary>
        /// Verifica se existe um EAN ja existente no banco.
        /// Retorna 0 se não existe. Retorna o Codigo do produto caso exista.
        /// </summary>
        public int verificaEANExiste(string EAN, string codigoProduto)
        {
            String codCondition = "";

            // When editing, the product's own code is excluded. Its existing EAN is then not
            // reported as a duplicate.
            if (codigoProduto != "")
                // Verifica o código de produto para que não retorne true se o EAN for o mesmo de um registro sendo editado
                codCondition = "and CodProduto != @CodProduto";

            conn.desconectar();
            String sql = "SELECT CodProduto from EAN where EAN = @EAN " + codCondition + " ";
            SqlCommand cmd = new SqlCommand(sql, conn.conectar());
            cmd.Parameters.AddWithValue("@EAN", (object)EAN ?? "");
            if (codigoProduto != "")
                cmd.Parameters.AddWithValue("@CodProduto", (object)codigoProduto ?? "");
            conn.conectar();
            SqlDataReader rd = cmd.ExecuteReader();
            // Only the first row read is returned when several products share the EAN.
            if (rd.HasRows) // Verifica se foi encontrado o EAN
            {
                rd.Read();
                return int.Parse(rd["CodProduto"].ToString());
            }
            else
                return 0;
        }
    }
}
