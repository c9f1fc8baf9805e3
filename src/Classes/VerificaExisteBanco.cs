// Verificação e criação do banco de dados local do sistema (chamada por ConexaoNova, ConexaoPDV e Conexao).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Principal.Classes
{
    /// <summary>
    /// Looks on the server named in Parametros.ini ([CONEXAO] Servidor, as Usuario with Senha) for the catalog named in
    /// [CONEXAO] Banco, and creates it, together with the BancoPDV catalog, from the scripts in the
    /// program's Sql folder.
    /// </summary>
    public class VerificaExisteBanco
    {
        private const string BancoPDV = "BancoPDV";

        private readonly string servidor;
        private readonly string banco;
        private readonly string usuario;
        private readonly string senha;

        public VerificaExisteBanco()
        {
            IniFile ini = new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini"));
            servidor = ini.IniReadValue("CONEXAO", "Servidor");
            banco = ini.IniReadValue("CONEXAO", "Banco");
            usuario = ini.IniReadValue("CONEXAO", "Usuario");
            senha = ini.IniReadValue("CONEXAO", "Senha");
        }

        /// <summary>
        /// True when the catalog [CONEXAO] Banco exists on the server. With Banco=Nuvem the data
        /// lives on the hosted server, so there is no local catalog to create and the answer is true.
        /// </summary>
        public bool verificaExisteBancoDados()
        {
            if (string.Equals(banco, "Nuvem", StringComparison.OrdinalIgnoreCase))
                return true;

            return existeBanco(banco);
        }

        /// <summary>
        /// Creates the catalog [CONEXAO] Banco with Sql\CriaBanco.sql and the catalog BancoPDV with
        /// Sql\CriaBancoPDV.sql. A catalog that already exists is left as it is.
        /// </summary>
        public void CriaBanco()
        {
            criaBancoComScript(banco, "CriaBanco.sql");
            criaBancoComScript(BancoPDV, "CriaBancoPDV.sql");
        }

        private void criaBancoComScript(string nomeBanco, string arquivo)
        {
            // O nome vai no texto do CREATE DATABASE (não pode ser parâmetro): só nomes simples.
            if (string.IsNullOrEmpty(nomeBanco) || nomeBanco.Length > 128 || !Regex.IsMatch(nomeBanco, "^[A-Za-z0-9_]+$"))
                throw new Exception("Nome do banco de dados inválido no Parametros.ini: '" + nomeBanco + "'.");

            if (existeBanco(nomeBanco))
                return;

            string caminho = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", arquivo);
            if (!File.Exists(caminho))
                throw new Exception("Script de criação do banco de dados não encontrado: " + caminho);

            List<string> lotes = separaLotes(File.ReadAllText(caminho, Encoding.UTF8));

            using (SqlConnection conn = new SqlConnection(stringConexao("master", true)))
            using (SqlCommand comando = new SqlCommand("CREATE DATABASE [" + nomeBanco + "]", conn))
            {
                conn.Open();
                comando.ExecuteNonQuery();
            }

            try
            {
                // Sem pool: a conexão fecha de fato ao final, e o banco pode ser apagado se falhar.
                using (SqlConnection conn = new SqlConnection(stringConexao(nomeBanco, false)))
                {
                    conn.Open();
                    foreach (string lote in lotes)
                    {
                        using (SqlCommand comando = new SqlCommand(lote, conn))
                        {
                            comando.CommandTimeout = 0;
                            comando.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Um banco criado pela metade seria dado como existente na próxima abertura.
                apagaBanco(nomeBanco);
                throw new Exception("Erro ao criar o banco de dados " + nomeBanco + ": " + ex.Message, ex);
            }
        }

        private bool existeBanco(string nomeBanco)
        {
            using (SqlConnection conn = new SqlConnection(stringConexao("master", true)))
            using (SqlCommand comando = new SqlCommand("SELECT DB_ID(@banco)", conn))
            {
                comando.Parameters.AddWithValue("@banco", nomeBanco ?? "");
                conn.Open();
                object resultado = comando.ExecuteScalar();
                return resultado != null && resultado != DBNull.Value;
            }
        }

        private void apagaBanco(string nomeBanco)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(stringConexao("master", true)))
                using (SqlCommand comando = new SqlCommand("DROP DATABASE [" + nomeBanco + "]", conn))
                {
                    conn.Open();
                    comando.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
        }

        private string stringConexao(string catalogo, bool pool)
        {
            return "Data Source=" + servidor + ";Initial Catalog=" + catalogo + ";User ID=" + usuario + ";Password=" + senha + ";Connect Timeout=120;" +
                   (pool ? "" : "Pooling=False;");
        }

        /// <summary>
        /// Splits a script into batches at the lines that hold only GO (any case); blank batches are
        /// dropped.
        /// </summary>
        private static List<string> separaLotes(string script)
        {
            List<string> lotes = new List<string>();
            StringBuilder lote = new StringBuilder();

            foreach (string linha in script.Replace("\r\n", "\n").Split('\n'))
            {
                if (string.Equals(linha.Trim(), "GO", StringComparison.OrdinalIgnoreCase))
                {
                    if (lote.ToString().Trim().Length > 0)
                        lotes.Add(lote.ToString());
                    lote.Clear();
                }
                else
                {
                    lote.AppendLine(linha);
                }
            }

            if (lote.ToString().Trim().Length > 0)
                lotes.Add(lote.ToString());

            return lotes;
        }
    }
}
