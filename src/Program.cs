using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Principal.Aplicacoes;
using Principal.Classes;

namespace Principal
{
    public static class Program
    {
        /// <summary>
        /// The program's start.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!selecionaConexao())
                return;

            VerificaAtualizacaoVersao verificaVersao = new VerificaAtualizacaoVersao();
            try
            {
                // O banco é verificado e criado (Sql\CriaBanco.sql) quando não existe.
                VerificaExisteBanco existeBanco = new VerificaExisteBanco();
                if (!existeBanco.verificaExisteBancoDados())
                    existeBanco.CriaBanco();

                parametros.versaoatual = Variaveis.Versao.versao;
                parametros.versaobanco = verificaVersao.buscaVersaoBanco();
                buscaEmpresa();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível acessar o banco de dados!\n" + ex.Message, "Conexão", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!login())
                return;

            // Licença: false encerra o programa.
            BuscaDadosMilafen licenca = new BuscaDadosMilafen();
            if (!licenca.buscaInformacoesObvaNo())
            {
                if (licenca.mensagem != "")
                    MessageBox.Show(licenca.mensagem, "Licença", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (parametros.versaobanco < parametros.versaoatual)
            {
                AtualizacaoVersao atualizacao = new AtualizacaoVersao();
                Application.Run(atualizacao);
                atualizacao.Close();
                parametros.versaobanco = verificaVersao.buscaVersaoBanco();
                if (parametros.versaobanco < parametros.versaoatual)
                {
                    MessageBox.Show("O banco de dados não foi atualizado para a versão do sistema!", "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            Application.Run(new frmPrincipal());
        }

        /// <summary>
        /// Parametros.ini [CONEXAO] guarda a conexão usada (Servidor e Banco). Quando lista mais de
        /// uma conexão (Servidor1/Banco1/NomeEmpresa1, Servidor2/Banco2/NomeEmpresa2...), a escolhida
        /// em SelecionaConexao passa a ser Servidor e Banco, que todas as conexões do sistema leem.
        /// </summary>
        static bool selecionaConexao()
        {
            IniFile ini = new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini"));
            List<ConexaoParametro> conexoes = new List<ConexaoParametro>();
            for (int i = 1; ini.IniReadValue("CONEXAO", "Servidor" + i) != ""; i++)
            {
                conexoes.Add(new ConexaoParametro
                {
                    Indice = i,
                    NomeEmpresa = ini.IniReadValue("CONEXAO", "NomeEmpresa" + i),
                    Servidor = ini.IniReadValue("CONEXAO", "Servidor" + i),
                    Banco = ini.IniReadValue("CONEXAO", "Banco" + i)
                });
            }

            if (conexoes.Count <= 1)
                return true;

            SelecionaConexao frm = new SelecionaConexao(conexoes);
            if (frm.ShowDialog() != DialogResult.OK)
                return false;

            ini.IniWriteValue("CONEXAO", "Servidor", frm.ConexaoSelecionada.Servidor);
            ini.IniWriteValue("CONEXAO", "Banco", frm.ConexaoSelecionada.Banco);
            return true;
        }

        /// <summary>
        /// A empresa logada é a primeira empresa ativa; o código no cadastro da software house vem
        /// de Parametros.ini [EMPRESA] CODIGOEMPRESAOBVANO, gravado pela verificação da licença; o
        /// endereço da API do app Balcão, do parâmetro dinâmico ENDPOINT_BALCAO.
        /// </summary>
        static void buscaEmpresa()
        {
            Conexao conn = new Conexao();
            SqlCommand comando = new SqlCommand("select top 1 Codigo, isnull(Razao, '') Razao, isnull(Fantasia, '') Fantasia from Empresa where isnull(Inativo, 'N') = 'N' order by Codigo", conn.conectar());
            using (SqlDataReader dr = comando.ExecuteReader())
            {
                if (dr.Read())
                {
                    parametros.CodEmpresa = Convert.ToInt32(dr["Codigo"]);
                    parametros.empresa = dr["Razao"].ToString();
                    parametros.nomeempresaresumido = dr["Fantasia"].ToString();
                }
            }
            conn.desconectar();

            IniFile ini = new IniFile(Path.Combine(Environment.CurrentDirectory, "Parametros.ini"));
            int.TryParse(ini.IniReadValue("EMPRESA", "CODIGOEMPRESAOBVANO"), out parametros.codigoEmpresaObvaNo);

            // A API do app Balcão, onde o PDV consulta os pedidos pendentes do app; vazio = não consulta.
            parametros.EndpointBalcao = new BuscaParametroDinamico().buscaParametroDinamico("ENDPOINT_BALCAO", parametros.CodEmpresa, "INTEGRACAO",
                "ENDEREÇO DA API DO APP BALCÃO, TERMINADO EM / (EXEMPLO: https://servidor/). VAZIO = O PDV NÃO CONSULTA OS PEDIDOS DO APP", "").Trim();
        }

        /// <summary>
        /// Pede usuário e senha (UsuarioSenha) até conferirem com a tabela Usuario; Cancelar encerra.
        /// </summary>
        static bool login()
        {
            while (true)
            {
                parametros.permissaousuario = "";
                parametros.permissaosenha = "";
                UsuarioSenha uss = new UsuarioSenha("Entrar no sistema");
                if (uss.ShowDialog() != DialogResult.OK)
                    return false;

                string usuario = buscaUsuario(parametros.permissaousuario, parametros.permissaosenha);
                if (usuario != "")
                {
                    parametros.usuario = usuario;
                    parametros.senhausuario = parametros.permissaosenha;
                    return true;
                }

                MessageBox.Show("Usuário ou senha inválidos!", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Devolve o nome do usuário como está no cadastro quando usuário e senha conferem e o
        /// usuário está ativo; senão "".
        /// </summary>
        public static string buscaUsuario(string usuario, string senha)
        {
            Conexao conn = new Conexao();
            SqlCommand comando = new SqlCommand("select Usuario from Usuario where Usuario = @usuario and Senha = @senha and isnull(Inativo, 'N') = 'N'", conn.conectar());
            comando.Parameters.AddWithValue("@usuario", usuario ?? "");
            comando.Parameters.AddWithValue("@senha", senha ?? "");
            object retorno = comando.ExecuteScalar();
            conn.desconectar();
            return retorno == null || retorno == DBNull.Value ? "" : retorno.ToString();
        }
    }
}
