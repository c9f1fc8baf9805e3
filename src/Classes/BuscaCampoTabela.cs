// BuscaCampoTabela: Small look-ups of one column by the
// record's code (names and descriptions shown beside a typed code), the NCM description, and a
// check that adds a missing column to a table.
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class BuscaCampoTabela
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Valor da coluna campo do registro de tabela cujo Codigo é codigo, como texto ("" quando
        /// o código está vazio ou o registro não existe). Ex.: ("Nome", "Cliente", "12").
        /// campo e tabela são nomes escritos no código, nunca textos digitados.
        /// </summary>
        public string buscaCampoTabela(string campo, string tabela, string codigo)
        {
            if (string.IsNullOrWhiteSpace(codigo))
                return "";

            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT " + nome(campo) + " FROM " + nome(tabela) + " WHERE Codigo = @codigo", conn.conectar());
                comando.Parameters.AddWithValue("@codigo", codigo.Trim());
                object valor = comando.ExecuteScalar();
                return valor == null || valor == DBNull.Value ? "" : valor.ToString();
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Descrição do NCM na tabela NCM ("" quando não cadastrado).
        /// </summary>
        public string buscaDescricaoNCM(string ncm)
        {
            if (string.IsNullOrWhiteSpace(ncm))
                return "";

            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT Descricao FROM NCM WHERE NCM = @ncm", conn.conectar());
                comando.Parameters.AddWithValue("@ncm", ncm.Trim());
                object valor = comando.ExecuteScalar();
                return valor == null || valor == DBNull.Value ? "" : valor.ToString();
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Garante que tabela tenha a coluna campo: se não tiver, cria com o tipo informado (ex.
        /// "varchar(1)") e preenche as linhas existentes com valorPadrao. Devolve verdadeiro quando
        /// a coluna existe ao final.
        /// </summary>
        public bool insereCampoTabela(string campo, string tabela, string tipo, string valorPadrao)
        {
            try
            {
                if (existeCampo(campo, tabela))
                    return true;

                conn.desconectar();
                SqlCommand comando = new SqlCommand("ALTER TABLE " + nome(tabela) + " ADD " + nome(campo) + " " + tipo, conn.conectar());
                comando.ExecuteNonQuery();

                conn.desconectar();
                comando = new SqlCommand("UPDATE " + nome(tabela) + " SET " + nome(campo) + " = @valor WHERE " + nome(campo) + " IS NULL", conn.conectar());
                comando.Parameters.AddWithValue("@valor", valorPadrao ?? "");
                comando.ExecuteNonQuery();

                return existeCampo(campo, tabela);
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

        private bool existeCampo(string campo, string tabela)
        {
            conn.desconectar();
            SqlCommand comando = new SqlCommand("SELECT COL_LENGTH(@tabela, @campo)", conn.conectar());
            comando.Parameters.AddWithValue("@tabela", tabela);
            comando.Parameters.AddWithValue("@campo", campo);
            object tamanho = comando.ExecuteScalar();
            return tamanho != null && tamanho != DBNull.Value;
        }

        // A table or column name from the code, bracketed so it stays one identifier.
        private static string nome(string identificador)
        {
            return "[" + identificador.Replace("]", "]]") + "]";
        }
    }
}
