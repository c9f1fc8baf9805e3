// Stand-in for ACBrLib.PosPrinter.ACBrPosPrinter (ESC/POS receipt printer and cash drawer).
// No printer: everything it is asked to print is appended, tags and all, to a spool text file:
// Config.Porta when it names a path (a file, or a folder that gets posprinter.txt), else
// ACBrLib/posprinter.txt under the current directory. A paper cut is written as the line
// </corte_total> or </corte_parcial>, a drawer pulse as </abre_gaveta>; QR codes and the other
// tags stay in the text as they were given.
using System;
using System.IO;
using System.Text;
using ACBrLib.Core.PosPrinter;

namespace ACBrLib.PosPrinter
{
    public sealed class ACBrPosPrinter
    {
        private static readonly object trava = new object();
        private bool ativo;

        public ACBrPosPrinter(string eArqConfig, string eChaveCrypt)
        {
        }

        public ACBrPosPrinterConfig Config { get; } = new ACBrPosPrinterConfig();

        public void ConfigGravar(string eArqConfig = "")
        {
        }

        public void Ativar()
        {
            ativo = true;
        }

        public void Desativar()
        {
            ativo = false;
        }

        public void Imprimir(string eString, bool bPulaLinha, bool bDecodificarTags, bool bCodificarPagina, int nCopias = 1)
        {
            var texto = new StringBuilder();
            for (int i = 0; i < Math.Max(1, nCopias); i++)
            {
                texto.Append(eString);
                if (bPulaLinha) texto.AppendLine();
            }
            Gravar(texto.ToString());
        }

        public void ImprimirLinha(string eString)
        {
            Gravar(eString + Environment.NewLine);
        }

        public void CortarPapel(bool bParcial)
        {
            Gravar((bParcial ? "</corte_parcial>" : "</corte_total>") + Environment.NewLine);
        }

        public void AbrirGaveta()
        {
            Gravar("</abre_gaveta>" + Environment.NewLine);
        }

        private void Gravar(string texto)
        {
            // With ControlePorta off the port must have been opened with Ativar.
            if (!ativo && !Config.ControlePorta)
                throw new InvalidOperationException("Porta não está aberta. Chame Ativar antes de imprimir.");

            string arquivo = ACBrLib.Core.Saida.Arquivo(Config.Porta, "posprinter.txt");
            lock (trava)
                File.AppendAllText(arquivo, texto, new UTF8Encoding(false));
        }
    }
}
