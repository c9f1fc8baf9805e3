// buscaPermissaoUsuario answers whether a user (name and
// password) holds a permission or may open a module. Permissions are rows of UsuarioPermissao
// (CodUsuario, Permissao, Valor "S"/"N", as AtualizacaoVersao step 240902 fills them); a row that
// is missing is created, taking its value from the Usuario column of the same name when it exists.
using System;
using System.Data.SqlClient;

namespace Principal.Classes
{
    public class buscaPermissaoUsuario
    {
        Conexao conn = new Conexao();

        /// <summary>
        /// Devolve "S" quando o usuário (usuario e senha) tem a permissão campo, senão "N"; "N"
        /// também quando usuário ou senha não conferem. grupo ("PERMISSAO" ou "MODULO"),
        /// parametro, modulo e descricao descrevem a permissão na linha criada para o usuário.
        /// </summary>
        public string permissaoUsuario(string campo, string grupo, string parametro, string usuario, string senha, string modulo, string descricao)
        {
            try
            {
                int codigoUsuario = buscaCodigoUsuario(usuario, senha);
                if (codigoUsuario == 0)
                    return "N";

                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT Valor FROM UsuarioPermissao WHERE CodUsuario = @codUsuario AND Permissao = @permissao", conn.conectar());
                comando.Parameters.AddWithValue("@codUsuario", codigoUsuario);
                comando.Parameters.AddWithValue("@permissao", campo);
                object valor = comando.ExecuteScalar();
                if (valor != null && valor != DBNull.Value)
                    return valor.ToString() == "S" ? "S" : "N";

                string valorInicial = valorUsuario(campo, codigoUsuario);

                conn.desconectar();
                comando = new SqlCommand("INSERT INTO UsuarioPermissao (CodUsuario, Permissao, Tipo, Chave, Grupo, Descricao, Valor) " +
                    "VALUES (@codUsuario, @permissao, @tipo, @chave, @grupo, @descricao, @valor)", conn.conectar());
                comando.Parameters.AddWithValue("@codUsuario", codigoUsuario);
                comando.Parameters.AddWithValue("@permissao", campo);
                comando.Parameters.AddWithValue("@tipo", grupo ?? "");
                comando.Parameters.AddWithValue("@chave", parametro ?? "");
                comando.Parameters.AddWithValue("@grupo", modulo ?? "");
                comando.Parameters.AddWithValue("@descricao", descricao ?? "");
                comando.Parameters.AddWithValue("@valor", valorInicial);
                comando.ExecuteNonQuery();

                return valorInicial;
            }
            finally
            {
                conn.desconectar();
            }
        }

        /// <summary>
        /// Devolve "S" quando o usuário codigoUsuario tem a opção permissao na aplicação
        /// codigoAplicacao da empresa codigoEmpresa (tabela UsuarioPermissaoAplicacao), senão "N".
        /// </summary>
        public string permissaoAplicacao(int codigoUsuario, int codigoAplicacao, string permissao, int codigoEmpresa)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT Valor FROM UsuarioPermissaoAplicacao WHERE CodUsuario = @codUsuario AND CodAplicacao = @codAplicacao AND Permissao = @permissao AND CodEmp = @codEmp", conn.conectar());
                comando.Parameters.AddWithValue("@codUsuario", codigoUsuario);
                comando.Parameters.AddWithValue("@codAplicacao", codigoAplicacao);
                comando.Parameters.AddWithValue("@permissao", permissao);
                comando.Parameters.AddWithValue("@codEmp", codigoEmpresa);
                object valor = comando.ExecuteScalar();
                return valor != null && valor != DBNull.Value && valor.ToString() == "S" ? "S" : "N";
            }
            finally
            {
                conn.desconectar();
            }
        }

        private int buscaCodigoUsuario(string usuario, string senha)
        {
            if (string.IsNullOrEmpty(usuario))
                return 0;

            conn.desconectar();
            SqlCommand comando = new SqlCommand("SELECT Codigo FROM Usuario WHERE Usuario = @usuario AND Senha = @senha", conn.conectar());
            comando.Parameters.AddWithValue("@usuario", usuario);
            comando.Parameters.AddWithValue("@senha", senha ?? "");
            object codigo = comando.ExecuteScalar();
            return codigo == null || codigo == DBNull.Value ? 0 : Convert.ToInt32(codigo);
        }

        // The user's own column of that name ("S" or "N"), as step 240902 copies it; "N" when the
        // Usuario table has no such column.
        private string valorUsuario(string campo, int codigoUsuario)
        {
            try
            {
                conn.desconectar();
                SqlCommand comando = new SqlCommand("SELECT [" + campo.Replace("]", "]]") + "] FROM Usuario WHERE Codigo = @codigo", conn.conectar());
                comando.Parameters.AddWithValue("@codigo", codigoUsuario);
                object valor = comando.ExecuteScalar();
                return valor != null && valor != DBNull.Value && valor.ToString() == "S" ? "S" : "N";
            }
            catch (SqlException)
            {
                return "N";
            }
        }
    }
}
