// Stand-in for the NFS-e transport of Unimake.Business.DFe (Unimake.DFe), national standard (Sefin Nacional,
// layout 1.01). No network: the NFS-e is generated from the signed DPS and kept in the folder of Sefaz
// (nfse\<chave>.xml, nfse\dps\<Id da DPS>.txt, nfse\<chave>_101101.xml for a cancellation).
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Unimake.Business.DFe.Security;
using Unimake.Business.DFe.Xml.NFe;

namespace Unimake.Business.DFe.Transport
{
    /// <summary>
    /// Generates an NFS-e locally from a signed DPS instead of calling a web service, then serves
    /// queries and cancellation from files under Sefaz.Pasta\nfse. Gerar checks, in order, the
    /// signature, the provider's CNPJ/CPF, a 7-digit cLocEmi and whether the DPS Id was already
    /// used. It then builds the 50-digit key from a per-provider sequence, the current year-month,
    /// a random 9-digit code and a check digit. It writes the note XML and, under dps, a text file
    /// mapping the DPS Id to that key; ConsultarPorDps, Consultar and Nota read these files back.
    /// Cancelar accepts only event 101101 from the note's emitter, once per key, and saves the
    /// event that ConsultarEvento returns. Failures come back as an erros/erro XML string, not as
    /// exceptions.
    /// </summary>
    internal static class SefinNacional
    {
        static readonly XNamespace S = "http://www.sped.fazenda.gov.br/nfse";
        static readonly XNamespace DS = AssinaturaDigital.DS;
        static readonly Random sorteio = new Random();

        static string Pasta { get { var p = Path.Combine(Sefaz.Pasta, "nfse", "dps"); Directory.CreateDirectory(p); return Path.GetDirectoryName(p); } }
        static string T(XElement e, params string[] caminho) { foreach (var c in caminho) e = e?.Element(S + c); return e?.Value ?? ""; }
        static string Erro(string codigo, string descricao) =>
            new XElement(S + "erros", new XElement(S + "erro", new XElement(S + "codigo", codigo), new XElement(S + "descricao", descricao))).ToString(SaveOptions.DisableFormatting);
        static string Agora => Sefaz.Agora.ToString("yyyy-MM-dd'T'HH:mm:sszzz");
        static string ArquivoNota(string chave) => Path.Combine(Pasta, chave + ".xml");
        static string ArquivoDps(string id) => Path.Combine(Pasta, "dps", id + ".txt");
        static string ArquivoCancelamento(string chave) => Path.Combine(Pasta, chave + "_101101.xml");
        static string Id(string xml, string grupo) => (string)XElement.Parse(xml).DescendantsAndSelf(S + grupo).FirstOrDefault()?.Attribute("Id") ?? "";

        /// <summary>
        /// The NFS-e of a signed DPS, or the errors. Key (50): cLocEmi(7) ambGer(1) tpInsc(1: CPF, 2: CNPJ)
        /// inscrição(14) nNFSe(13) AAMM(4) código(9) DV(mod 11).
        /// </summary>
        internal static string Gerar(string xmlDps)
        {
            var dps = XElement.Parse(xmlDps, LoadOptions.PreserveWhitespace);
            var inf = dps.Element(S + "infDPS");
            var id = (string)inf?.Attribute("Id") ?? "";
            var prest = inf?.Element(S + "prest");
            var cnpj = T(prest, "CNPJ");
            var documento = cnpj != "" ? cnpj : T(prest, "CPF");
            var cLocEmi = T(inf, "cLocEmi");

            if (dps.Element(DS + "Signature") == null) return Erro("E_ASSINATURA", "DPS sem assinatura digital.");
            if (!AssinaturaDigital.Confere(xmlDps)) return Erro("E_ASSINATURA", "Assinatura digital da DPS inválida.");
            if (cnpj != "" ? !Sefaz.CNPJValido(cnpj) : !Sefaz.CPFValido(documento)) return Erro("E_PRESTADOR", "CNPJ/CPF do prestador inválido.");
            if (cLocEmi.Length != 7 || !cLocEmi.All(char.IsDigit)) return Erro("E_MUNICIPIO", "Código do município emissor (cLocEmi) inválido.");
            if (File.Exists(ArquivoDps(id)))
                return Erro("E_DUPLICIDADE", "DPS em duplicidade: já existe NFS-e gerada para a DPS " + id + " (chave " + File.ReadAllText(ArquivoDps(id)).Trim() + ").");

            var numero = Sefaz.Proximo("nfse_" + cLocEmi + "_" + documento);
            string codigo;
            lock (sorteio) codigo = sorteio.Next(0, 1000000000).ToString("000000000");
            var semDV = cLocEmi + "2" + (cnpj != "" ? "2" : "1") + documento.PadLeft(14, '0') + numero.ToString("0000000000000") + DateTime.Now.ToString("yyMM") + codigo;
            var chave = semDV + ChaveAcesso.DigitoVerificador(semDV);
            var nota = new XElement(S + "NFSe", new XAttribute("versao", "1.01"),
                new XElement(S + "infNFSe", new XAttribute("Id", "NFS" + chave),
                    new XElement(S + "nNFSe", numero),
                    new XElement(S + "verAplic", Sefaz.VerAplic),
                    new XElement(S + "ambGer", "2"),
                    new XElement(S + "tpEmis", "1"),
                    new XElement(S + "procEmi", "1"),
                    new XElement(S + "cStat", "100"),
                    new XElement(S + "dhProc", Agora),
                    new XElement(S + "nDFSe", Sefaz.Proximo("nfse_dfse")),
                    new XElement(S + "emit", prest.Elements().Where(e => e.Name == S + "CNPJ" || e.Name == S + "CPF" || e.Name == S + "IM" || e.Name == S + "xNome")),
                    new XElement(S + "valores", new XElement(S + "vLiq", T(inf, "valores", "vServPrest", "vServ"))),
                    dps));
            File.WriteAllText(ArquivoNota(chave), nota.ToString(SaveOptions.DisableFormatting), new UTF8Encoding(false));
            File.WriteAllText(ArquivoDps(id), chave);
            return nota.ToString(SaveOptions.DisableFormatting);
        }

        internal static string ConsultarPorDps(string xmlPedido)
        {
            var id = Id(xmlPedido, "infDPS");
            if (!File.Exists(ArquivoDps(id))) return Erro("E_NAO_ENCONTRADA", "Nenhuma NFS-e gerada para a DPS " + id + ".");
            return new XElement(S + "consultaDPS", new XElement(S + "idDPS", id), new XElement(S + "chaveAcesso", File.ReadAllText(ArquivoDps(id)).Trim())).ToString(SaveOptions.DisableFormatting);
        }

        internal static string Nota(string chave) => File.Exists(ArquivoNota(chave)) ? File.ReadAllText(ArquivoNota(chave)) : null;

        internal static string Consultar(string xmlPedido)
        {
            var chave = Chave(xmlPedido);
            return Nota(chave) ?? Erro("E_NAO_ENCONTRADA", "NFS-e " + chave + " não encontrada.");
        }

        internal static string Chave(string xmlPedido) { var id = Id(xmlPedido, "infNFSe"); return id.StartsWith("NFS", StringComparison.Ordinal) ? id.Substring(3) : id; }

        /// <summary>Cancellation event (101101) of a signed pedRegEvento.</summary>
        internal static string Cancelar(string xmlPedido)
        {
            var pedido = XElement.Parse(xmlPedido, LoadOptions.PreserveWhitespace);
            var inf = pedido.Element(S + "infPedReg");
            var chave = T(inf, "chNFSe");
            if (pedido.Element(DS + "Signature") == null) return Erro("E_ASSINATURA", "Pedido de evento sem assinatura digital.");
            if (!AssinaturaDigital.Confere(xmlPedido)) return Erro("E_ASSINATURA", "Assinatura digital do pedido de evento inválida.");
            if (inf?.Element(S + "e101101") == null) return Erro("E_EVENTO", "Evento não previsto: só o cancelamento (101101) é atendido.");
            var nota = Nota(chave);
            if (nota == null) return Erro("E_NAO_ENCONTRADA", "NFS-e " + chave + " não encontrada.");
            var emit = XElement.Parse(nota).Element(S + "infNFSe").Element(S + "emit");
            var autor = T(inf, "CNPJAutor") != "" ? T(inf, "CNPJAutor") : T(inf, "CPFAutor");
            if (autor != T(emit, "CNPJ") && autor != T(emit, "CPF")) return Erro("E_AUTOR", "O autor do evento não é o emitente da NFS-e.");
            if (File.Exists(ArquivoCancelamento(chave))) return Erro("E_DUPLICIDADE", "Evento de cancelamento em duplicidade para a NFS-e " + chave + ".");

            var evento = new XElement(S + "evento", new XAttribute("versao", "1.01"), new XAttribute("chNFSe", chave),
                new XElement(S + "infEvento", new XAttribute("Id", "EVT" + chave + "101101001"),
                    new XElement(S + "verAplic", Sefaz.VerAplic), new XElement(S + "ambGer", "2"), new XElement(S + "nSeqEvento", "1"),
                    new XElement(S + "dhProc", Agora), new XElement(S + "nDFe", Sefaz.Proximo("nfse_dfse"))),
                new XElement(S + "pedRegEvento", new XAttribute("versao", (string)pedido.Attribute("versao") ?? "1.01"),
                    new XElement(S + "infPedReg", inf.Attributes(), inf.Elements(), new XElement(S + "nSeqEvento", "1"), new XElement(S + "tpcodigo", "101"))));
            File.WriteAllText(ArquivoCancelamento(chave), evento.ToString(SaveOptions.DisableFormatting), new UTF8Encoding(false));
            return evento.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>The event of a consPedRegEvento (chNFSe, tipoEvento, numSeqEvento).</summary>
        internal static string ConsultarEvento(string xmlPedido)
        {
            var pedido = XElement.Parse(xmlPedido).DescendantsAndSelf(S + "infConsPedRegEvento").FirstOrDefault();
            var chave = T(pedido, "chNFSe");
            if (T(pedido, "tipoEvento") == "101101" && T(pedido, "numSeqEvento") == "1" && File.Exists(ArquivoCancelamento(chave)))
                return File.ReadAllText(ArquivoCancelamento(chave));
            return Erro("E_NAO_ENCONTRADO", "Evento não encontrado para a NFS-e " + chave + ".");
        }
    }
}
