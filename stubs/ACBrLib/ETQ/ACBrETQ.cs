// Stand-in for ACBrLib.ETQ.ACBrETQ (thermal label printer). No printer: the commands of each
// label are kept until Imprimir, which appends them, one readable command a line, to a text file:
// Config.Porta when it names a path (a file such as .../etq.txt, or a folder that gets etq.txt),
// else ACBrLib/etq.txt under the current directory. Printing needs Ativar first.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ACBrLib.Core;
using ACBrLib.Core.ETQ;

namespace ACBrLib.ETQ
{
    public sealed class ACBrETQ : IDisposable
    {
        private static readonly object trava = new object();
        private readonly Dictionary<string, string> valores = new Dictionary<string, string>();
        private readonly StringBuilder comandos = new StringBuilder();
        private bool ativo;

        /// <summary>
        /// Both arguments are ignored and no ini file is read, unlike ACBrLib, which loads its
        /// settings from eArqConfig; Config starts with the defaults of ACBrETQConfig.
        /// </summary>
        public ACBrETQ(string eArqConfig, string eChaveCrypt)
        {
        }

        public ACBrETQConfig Config { get; } = new ACBrETQConfig();

        public void ConfigLer(string eArqConfig = "")
        {
        }

        public void ConfigGravar(string eArqConfig = "")
        {
        }

        /// <summary>
        /// The value only goes into a dictionary that nothing here reads, so Config does not
        /// change, unlike ACBrLib, where it changes the library's settings.
        /// </summary>
        public void ConfigGravarValor(ACBrSessao eSessao, string eChave, object eValor)
        {
            valores[eSessao + "." + eChave] = Convert.ToString(eValor, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Opens no port, unlike ACBrLib. It only sets the flag that Imprimir checks and drops any
        /// commands buffered before it.
        /// </summary>
        public void Ativar()
        {
            ativo = true;
            comandos.Clear();
        }

        public void Desativar()
        {
            ativo = false;
            comandos.Clear();
        }

        public void IniciarEtiqueta()
        {
            Comando("INICIAR_ETIQUETA");
        }

        public void FinalizarEtiqueta(int ACopias = 1, int AAvancoEtiqueta = 0)
        {
            Comando($"FINALIZAR_ETIQUETA copias={ACopias} avanco={AAvancoEtiqueta}");
        }

        public void ImprimirTexto(ETQOrientacao orientacao, string fonte, int multiplicadorH, int multiplicadorV,
            int vertical, int horizontal, string texto, int subFonte = 0, bool imprimirReverso = false)
        {
            Comando($"TEXTO orientacao={orientacao} fonte={fonte} multH={multiplicadorH} multV={multiplicadorV} " +
                    $"vertical={vertical} horizontal={horizontal} subfonte={subFonte} reverso={(imprimirReverso ? "S" : "N")} texto=\"{texto}\"");
        }

        public void ImprimirTexto(ETQOrientacao orientacao, int fonte, int multiplicadorH, int multiplicadorV,
            int vertical, int horizontal, string texto, int subFonte = 0, bool imprimirReverso = false)
        {
            ImprimirTexto(orientacao, fonte.ToString(CultureInfo.InvariantCulture), multiplicadorH, multiplicadorV,
                vertical, horizontal, texto, subFonte, imprimirReverso);
        }

        public void ImprimirBarras(ETQOrientacao orientacao, TipoCodBarra tipoBarras, int larguraBarraLarga, int larguraBarraFina,
            int vertical, int horizontal, string codigo, int alturaCodBarras = 0, ETQBarraExibeCodigo exibeCodigo = ETQBarraExibeCodigo.becPadrao)
        {
            Comando($"BARRAS orientacao={orientacao} tipo={tipoBarras} larga={larguraBarraLarga} fina={larguraBarraFina} " +
                    $"vertical={vertical} horizontal={horizontal} altura={alturaCodBarras} exibe={exibeCodigo} codigo=\"{codigo}\"");
        }

        public void Imprimir(int ACopias = 1, int AAvancoEtiqueta = 0)
        {
            if (!ativo)
                throw new InvalidOperationException("Impressora de etiquetas não está ativa. Chame Ativar antes de imprimir.");

            var saida = new StringBuilder();
            saida.AppendLine($"; etiqueta modelo={Config.Modelo} dpi={Config.DPI} temperatura={Config.Temperatura} " +
                             $"velocidade={Config.Velocidade} backfeed={Config.BackFeed} pagina={Config.PaginaDeCodigo} " +
                             $"limpar_memoria={(Config.LimparMemoria ? "S" : "N")}");
            saida.Append(comandos);
            saida.AppendLine($"IMPRIMIR copias={ACopias} avanco={AAvancoEtiqueta}");
            comandos.Clear();

            string arquivo = Saida.Arquivo(Config.Porta, "etq.txt");
            lock (trava)
                File.AppendAllText(arquivo, saida.ToString(), new UTF8Encoding(false));
        }

        public void Dispose()
        {
            Desativar();
        }

        private void Comando(string linha)
        {
            comandos.AppendLine(linha);
        }
    }
}
