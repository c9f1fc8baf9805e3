using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Principal.Aplicacoes
{
    /// <summary>
    /// Monta o arquivo da EFD ICMS/IPI (SPED Fiscal). Os registros entram pela ordem em que
    /// SpedFiscal os gera; Save os agrupa por bloco na ordem do leiaute (0, B, C, D, E, G, H, K,
    /// 1, 9), escreve a abertura (x001) e o encerramento (x990) de cada bloco, o 0190 de cada
    /// unidade usada no 0200, o 1010 e o bloco 9 com a contagem de cada registro.
    /// </summary>
    public class SpedBuilder
    {
        /// <summary>
        /// Um registro do leiaute: o código (REG) e os campos na ordem do Guia Prático.
        /// </summary>
        public abstract class Registro
        {
            public abstract string Reg { get; }
            public abstract object[] Campos();

            /// <summary>|REG|campo|campo|: valores nulos viram campo vazio, "|" do texto é retirado.</summary>
            public string Linha()
            {
                var valores = new List<string> { Reg };
                valores.AddRange(Campos().Select(c => c == null ? "" : c.ToString().Replace("|", " ").Trim()));
                return "|" + string.Join("|", valores) + "|";
            }

            protected static string Data(DateTime data) => data.ToString("ddMMyyyy");
            protected static string Valor(decimal valor) => Math.Round(valor, 2, MidpointRounding.AwayFromZero).ToString("0.00", CultureInfo.GetCultureInfo("pt-BR"));
            protected static string Quantidade(decimal valor) => valor.ToString("0.###", CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>Registro montado direto pelo código e campos (aberturas, encerramentos, 0190, 1010, bloco 9).</summary>
        private class RegistroSimples : Registro
        {
            private readonly string reg;
            private readonly object[] campos;
            public RegistroSimples(string reg, params object[] campos) { this.reg = reg; this.campos = campos ?? new object[0]; }
            public override string Reg => reg;
            public override object[] Campos() => campos;
        }

        private static readonly string[] ordemBlocos = { "0", "B", "C", "D", "E", "G", "H", "K", "1" };
        private readonly List<Registro> registros = new List<Registro>();

        public void Add(Registro registro)
        {
            if (registro != null)
                registros.Add(registro);
        }

        /// <summary>Todas as linhas do arquivo, na ordem do leiaute, com os totais dos blocos.</summary>
        public List<string> Linhas()
        {
            List<Registro> todos = new List<Registro>();

            foreach (string bloco in ordemBlocos)
            {
                List<Registro> doBloco = registros.Where(r => r.Reg.StartsWith(bloco)).ToList();
                List<Registro> linhasBloco = new List<Registro>();

                if (bloco == "0")
                {
                    // 0000 e 0001 vêm primeiro; o 0190 (unidades) vem antes do 0200 que as usa.
                    linhasBloco.AddRange(doBloco.Where(r => r.Reg == "0000"));
                    if (!doBloco.Any(r => r.Reg == "0001"))
                        linhasBloco.Add(new RegistroSimples("0001", "0"));
                    linhasBloco.AddRange(doBloco.Where(r => r.Reg == "0001" || r.Reg == "0150"));
                    foreach (string unidade in doBloco.OfType<R0200>().Select(p => (p.UnidInv ?? "").Trim().ToUpper()).Where(u => u != "").Distinct().OrderBy(u => u))
                        linhasBloco.Add(new RegistroSimples("0190", unidade, unidade));
                    linhasBloco.AddRange(doBloco.Where(r => r.Reg != "0000" && r.Reg != "0001" && r.Reg != "0150"));
                }
                else
                {
                    string abertura = bloco + "001";
                    bool temAbertura = doBloco.Any(r => r.Reg == abertura);
                    if (!temAbertura)
                    {
                        List<Registro> movimento = doBloco.ToList();
                        if (bloco == "1")
                            movimento.Add(new RegistroSimples("1010", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N"));
                        linhasBloco.Add(new RegistroSimples(abertura, movimento.Count > 0 ? "0" : "1"));
                        linhasBloco.AddRange(movimento);
                    }
                    else
                    {
                        linhasBloco.AddRange(doBloco.Where(r => r.Reg == abertura));
                        linhasBloco.AddRange(doBloco.Where(r => r.Reg != abertura));
                    }
                }

                // x990: quantidade de linhas do bloco, contando o próprio encerramento.
                linhasBloco.Add(new RegistroSimples(bloco + "990", linhasBloco.Count + 1));
                todos.AddRange(linhasBloco);
            }

            todos.Add(new RegistroSimples("9001", "0"));

            // Um 9900 por registro do arquivo, com quantas vezes ele aparece; entram também o
            // 9001, o próprio 9900, o 9990 e o 9999.
            Dictionary<string, int> contagem = todos.GroupBy(r => r.Reg).ToDictionary(g => g.Key, g => g.Count());
            contagem["9990"] = 1;
            contagem["9999"] = 1;
            contagem["9900"] = contagem.Count + 1;
            foreach (string reg in ordemBlocos.Concat(new[] { "9" }).SelectMany(b => contagem.Keys.Where(k => k.StartsWith(b)).OrderBy(k => k)).Distinct().ToList())
                todos.Add(new RegistroSimples("9900", reg, contagem[reg]));

            todos.Add(new RegistroSimples("9990", todos.Count(r => r.Reg.StartsWith("9")) + 2));
            todos.Add(new RegistroSimples("9999", todos.Count + 1));

            // C100: a base e o ICMS do documento são a soma dos seus itens (C170 que o seguem).
            List<string> linhas = new List<string>();
            for (int i = 0; i < todos.Count; i++)
            {
                if (todos[i] is RC100 c100)
                {
                    var itens = todos.Skip(i + 1).TakeWhile(r => r is RC170).Cast<RC170>().ToList();
                    c100.VLBCICMS = itens.Sum(x => x.VLBCICMS);
                    c100.VICMS = itens.Sum(x => x.VICMS);
                    c100.VLMerc = itens.Count > 0 ? itens.Sum(x => x.VLItem) : c100.VLDoc;
                }
                linhas.Add(todos[i].Linha());
            }
            return linhas;
        }

        /// <summary>Grava o arquivo em Windows-1252, uma linha por registro; um arquivo já existente é substituído.</summary>
        public void Save(string caminhoArquivo)
        {
            File.WriteAllLines(caminhoArquivo, Linhas(), Encoding.GetEncoding(1252));
        }
    }
}
