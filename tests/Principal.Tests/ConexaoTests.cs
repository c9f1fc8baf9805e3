/*
 * Checks how ConexaoNova builds its connection string from the [CONEXAO] section given to
 * PastaTeste. A plain section maps Servidor, Banco, Usuario and Senha onto Data Source, Initial
 * Catalog, User ID and Password. Banco=nuvem makes it write empty cloud keys into Parametros.ini
 * and use ServidorNuvem and BancoNuvem instead.
 */
using System.IO;
using Principal.Classes;
using Xunit;

namespace Principal.Tests
{
    public class ConexaoTests
    {
        [Fact]
        public void ConexaoNova_UsaServidorBancoUsuarioESenhaDoParametrosIni()
        {
            using (new PastaTeste("[CONEXAO]\r\nServidor=127.0.0.1,14999\r\nBanco=LojaTeste\r\nUsuario=loja\r\nSenha=s3nha\r\n"))
            {
                string cs = new ConexaoNova().ConnectionString;
                Assert.Contains("Data Source=127.0.0.1,14999;", cs);
                Assert.Contains("Initial Catalog=LojaTeste;", cs);
                Assert.Contains("User ID=loja;Password=s3nha;", cs);
            }
        }

        [Fact]
        public void ConexaoNova_BancoNuvemGravaChavesVaziasEUsaAsChavesNuvem()
        {
            using (var pasta = new PastaTeste("[CONEXAO]\r\nServidor=local\r\nBanco=nuvem\r\n"))
            {
                string cs = new ConexaoNova().ConnectionString;
                var ini = new IniFile(Path.Combine(pasta.Caminho, "Parametros.ini"));
                // The raw text is checked as well as IniFile, because an empty read alone would
                // not show that the key was written.
                Assert.Contains("ServidorNuvem=", File.ReadAllText(Path.Combine(pasta.Caminho, "Parametros.ini")));
                Assert.Equal("", ini.IniReadValue("CONEXAO", "ServidorNuvem"));
                Assert.DoesNotContain("Data Source=local", cs);

                ini.IniWriteValue("CONEXAO", "ServidorNuvem", "nuvem.local,1500");
                ini.IniWriteValue("CONEXAO", "BancoNuvem", "LojaNuvem");
                // A second ConexaoNova reads the keys just written, while the Banco key itself
                // keeps nuvem.
                cs = new ConexaoNova().ConnectionString;
                Assert.Contains("Data Source=nuvem.local,1500;", cs);
                Assert.Contains("Initial Catalog=LojaNuvem;", cs);
                Assert.Equal("nuvem", ini.IniReadValue("CONEXAO", "Banco"));
            }
        }
    }
}
