using System;
using System.IO;

namespace Principal.Tests
{
    /// <summary>
    /// Runs a test from a fresh folder, as the program runs from the folder that holds its Parametros.ini.
    /// </summary>
    public sealed class PastaTeste : IDisposable
    {
        private readonly string anterior = Environment.CurrentDirectory;
        public string Caminho { get; } = Path.Combine(Path.GetTempPath(), "principal-teste-" + Guid.NewGuid().ToString("N"));

        public PastaTeste(string parametrosIni = null)
        {
            Directory.CreateDirectory(Caminho);
            if (parametrosIni != null)
                File.WriteAllText(Path.Combine(Caminho, "Parametros.ini"), parametrosIni);
            Environment.CurrentDirectory = Caminho;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = anterior;
            try { Directory.Delete(Caminho, true); } catch (IOException) { }
        }
    }
}
