// Stand-in for ACBrLib.BAL.ACBrBAL (serial checkout scale). No scale: LePeso reads the weight
// from a text file: Config.Porta when it names a path (a file, or a folder holding balanca.txt),
// else ACBrLib/balanca.txt under the current directory. The file holds one number in kg
// ("1.250" or "1,250"); a missing or empty file reads 0, as a scale with nothing on it.
// Reading before Ativar fails with "Communication error", as a closed port does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ACBrLib.Core;
using ACBrLib.Core.BAL;

namespace ACBrLib.BAL
{
    public sealed class ACBrBAL : IDisposable
    {
        private readonly Dictionary<string, string> valores = new Dictionary<string, string>();
        private bool ativo;

        public ACBrBAL(string eArqConfig, string eChaveCrypt)
        {
        }

        public ACBrBALConfig Config { get; } = new ACBrBALConfig();

        public void ConfigGravar(string eArqConfig = "")
        {
        }

        public void ConfigGravarValor(ACBrSessao eSessao, string eChave, object eValor)
        {
            valores[eSessao + "." + eChave] = Convert.ToString(eValor, CultureInfo.InvariantCulture);
        }

        public void Ativar()
        {
            ativo = true;
        }

        public void Desativar()
        {
            ativo = false;
        }

        public decimal LePeso(int MillisecTimeOut = 3000)
        {
            if (!ativo)
                throw new InvalidOperationException("Communication error: a porta da balança não está ativa.");

            string arquivo = Saida.Arquivo(Config.Porta, "balanca.txt");
            if (!File.Exists(arquivo))
                return 0m;

            string texto = File.ReadAllText(arquivo).Trim().Replace(',', '.');
            return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal peso) ? peso : 0m;
        }

        public void Dispose()
        {
            ativo = false;
        }
    }
}
