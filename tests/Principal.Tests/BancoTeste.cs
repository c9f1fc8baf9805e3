using System;
using System.IO;

namespace Principal.Tests
{
    /// <summary>
    /// A fresh database on the SQL Server stand-in that tests/run starts (port in PRINCIPAL_SQL_PORT),
    /// created by the program's own VerificaExisteBanco, as a Conexao creates its database on first use.
    /// </summary>
    public sealed class BancoTeste : IDisposable
    {
        private readonly PastaTeste pasta;
        public string Banco { get; } = "Teste" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public string Caminho => pasta.Caminho;

        public BancoTeste()
        {
            string porta = Environment.GetEnvironmentVariable("PRINCIPAL_SQL_PORT") ?? "1433";
            pasta = new PastaTeste("[CONEXAO]\r\nServidor=127.0.0.1," + porta + "\r\nBanco=" + Banco + "\r\nUsuario=sa\r\nSenha=SUA_SENHA\r\n");
            var verifica = new Principal.Classes.VerificaExisteBanco();
            if (!verifica.verificaExisteBancoDados())
                verifica.CriaBanco();
            parametros.CodEmpresa = 1;
            parametros.usuario = "ADMIN";
        }

        public void Dispose()
        {
            pasta.Dispose();
        }
    }
}
