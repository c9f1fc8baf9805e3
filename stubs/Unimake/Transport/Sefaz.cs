// Stand-in for the web-service transport of Unimake.Business.DFe (Unimake.DFe). There is no tax authority
// here: this class answers as the authority's NF-e/NFC-e services would, computed from the request and from
// what the authority already holds. What it holds is a folder (SEFAZ_SIMULADA, default
// %LOCALAPPDATA%\SefazSimulada): "<chave>-procNFe.xml" per authorised note (a supplier's note placed there is
// what the distribution service finds), "<chave>_<tpEvento>_<nSeq>-procEventoNFe.xml" per event,
// inut\*.xml per voided range, ccg\<GTIN>.xml (retConsGTIN) per product of the GTIN register, and the
// protocol/NSU counters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Unimake.Business.DFe.Security;
using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.CCG;
using Unimake.Business.DFe.Xml.NFe;

namespace Unimake.Business.DFe.Transport
{
    internal static class Sefaz
    {
        internal const string VerAplic = "SEFAZ_SIMULADA_1.0";
        static readonly XNamespace N = "http://www.portalfiscal.inf.br/nfe";
        static readonly XNamespace DS = AssinaturaDigital.DS;
        static readonly CultureInfo C = CultureInfo.InvariantCulture;

        internal static string Pasta
        {
            get
            {
                var pasta = Environment.GetEnvironmentVariable("SEFAZ_SIMULADA");
                if (string.IsNullOrWhiteSpace(pasta))
                    pasta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SefazSimulada");
                Directory.CreateDirectory(pasta);
                return pasta;
            }
        }

        internal static DateTimeOffset Agora
        {
            get { var a = DateTimeOffset.Now; return a.AddTicks(-(a.Ticks % TimeSpan.TicksPerSecond)); }
        }

        /// <summary>Next number of a counter kept in the folder (shared by every process that uses it).</summary>
        internal static long Proximo(string contador)
        {
            var arquivo = Path.Combine(Pasta, contador + ".seq");
            for (int tentativa = 0; ; tentativa++)
            {
                try
                {
                    using (var fs = new FileStream(arquivo, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                    {
                        var texto = new StreamReader(fs).ReadToEnd().Trim();
                        long n = (texto == "" ? 0 : long.Parse(texto, C)) + 1;
                        fs.SetLength(0);
                        var bytes = Encoding.ASCII.GetBytes(n.ToString(C));
                        fs.Write(bytes, 0, bytes.Length);
                        return n;
                    }
                }
                catch (IOException) when (tentativa < 100) { Thread.Sleep(20); }
            }
        }

        /// <summary>15 digits: type (1), cUF (2), year (2), sequence (10).</summary>
        internal static string NovoProtocolo(int cUF) => "1" + cUF.ToString("00") + DateTime.Now.ToString("yy") + Proximo("protocolo").ToString("0000000000");

        static string T(XElement e, string caminho)
        {
            foreach (var parte in caminho.Split('/'))
                e = e?.Element(N + parte);
            return e == null ? "" : e.Value;
        }

        static double D(XElement e, string caminho) { var t = T(e, caminho); return t == "" ? 0 : double.Parse(t, C); }

        static string ArquivoProc(string chave) => Path.Combine(Pasta, chave + "-procNFe.xml");

        static IEnumerable<string> ArquivosEvento(string chave) =>
            Directory.GetFiles(Pasta, chave + "_*-procEventoNFe.xml").OrderBy(a => a, StringComparer.Ordinal);

        static void Gravar(string arquivo, XElement xml)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
            File.WriteAllText(arquivo, xml.ToString(SaveOptions.DisableFormatting), new UTF8Encoding(false));
        }

        static XElement Ler(string arquivo) => XElement.Parse(File.ReadAllText(arquivo), LoadOptions.PreserveWhitespace);

        // ---------------------------------------------------------------- documents and check digits

        internal static bool CNPJValido(string cnpj)
        {
            if (cnpj == null || !System.Text.RegularExpressions.Regex.IsMatch(cnpj, "^[A-Z0-9]{12}[0-9]{2}$") || cnpj.Distinct().Count() == 1) return false;
            int dv(string b, int[] pesos) { int s = 0; for (int i = 0; i < pesos.Length; i++) s += (b[i] - '0') * pesos[i]; int r = s % 11; return r < 2 ? 0 : 11 - r; }
            int d1 = dv(cnpj, new[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 });
            int d2 = dv(cnpj, new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 });
            return cnpj[12] - '0' == d1 && cnpj[13] - '0' == d2;
        }

        internal static bool CPFValido(string cpf)
        {
            if (cpf == null || !System.Text.RegularExpressions.Regex.IsMatch(cpf, "^[0-9]{11}$") || cpf.Distinct().Count() == 1) return false;
            int dv(int n) { int s = 0; for (int i = 0; i < n; i++) s += (cpf[i] - '0') * (n + 1 - i); int r = s * 10 % 11; return r == 10 ? 0 : r; }
            return cpf[9] - '0' == dv(9) && cpf[10] - '0' == dv(10);
        }

        // ---------------------------------------------------------------- NF-e / NFC-e authorisation

        /// <summary>Judges one signed NFe as the authorisation service does and, when it is authorised, keeps it with its protocol.</summary>
        internal static ProtNFe Autorizar(string xmlNFe)
        {
            var nfe = XElement.Parse(xmlNFe, LoadOptions.PreserveWhitespace);
            var inf = nfe.Element(N + "infNFe");
            var ide = inf?.Element(N + "ide");
            var id = (string)inf?.Attribute("Id") ?? "";
            var chave = id.StartsWith("NFe", StringComparison.Ordinal) ? id.Substring(3) : id;
            var tpAmb = T(ide, "tpAmb") == "1" ? TipoAmbiente.Producao : TipoAmbiente.Homologacao;
            int cUF = int.TryParse(T(ide, "cUF"), out var uf) ? uf : 0;
            var agora = Agora;

            ProtNFe protocolo(int cStat, string xMotivo, string nProt = null, string digVal = null) => new ProtNFe
            {
                Versao = "4.00",
                InfProt = new InfProt { TpAmb = tpAmb, VerAplic = VerAplic, ChNFe = chave, dhRecbto = agora, NProt = nProt, DigVal = digVal, CStat = cStat, XMotivo = xMotivo }
            };

            // Only the checks below are made here. The authority also checks the schema, the
            // issuer's registration, the tax groups of each item and many other rules before it
            // authorises a note.
            if (nfe.Element(DS + "Signature") == null) return protocolo(225, "Rejeição: Falha no Schema XML do lote de NFe (NF-e sem assinatura)");
            if (!AssinaturaDigital.Confere(xmlNFe)) return protocolo(297, "Rejeição: Assinatura difere do calculado");
            if (!System.Text.RegularExpressions.Regex.IsMatch(chave, "^[0-9]{6}[A-Z0-9]{12}[0-9]{26}$"))
                return protocolo(502, "Rejeição: Erro na Chave de Acesso - Campo Id não corresponde à concatenação dos campos correspondentes");
            if (!ChaveAcesso.Valida(chave)) return protocolo(253, "Rejeição: Digito Verificador da chave de acesso composta inválida");

            var emit = inf.Element(N + "emit");
            var cnpjEmit = T(emit, "CNPJ");
            if (!CNPJValido(cnpjEmit)) return protocolo(207, "Rejeição: CNPJ do emitente inválido");
            DateTimeOffset.TryParse(T(ide, "dhEmi"), C, DateTimeStyles.None, out var dhEmi);
            var montada = ChaveAcesso.Montar(cUF, dhEmi.DateTime, cnpjEmit, int.Parse("0" + T(ide, "mod"), C), int.Parse("0" + T(ide, "serie"), C),
                int.Parse("0" + T(ide, "nNF"), C), int.Parse("0" + T(ide, "tpEmis"), C), T(ide, "cNF"));
            if (montada + T(ide, "cDV") != chave)
                return protocolo(502, "Rejeição: Erro na Chave de Acesso - Campo Id não corresponde à concatenação dos campos correspondentes");

            var dest = inf.Element(N + "dest");
            if (dest?.Element(N + "CNPJ") != null && !CNPJValido(T(dest, "CNPJ"))) return protocolo(208, "Rejeição: CNPJ do destinatário inválido");
            if (dest?.Element(N + "CPF") != null && !CPFValido(T(dest, "CPF"))) return protocolo(237, "Rejeição: CPF do destinatário inválido");

            if (dhEmi > agora.AddMinutes(5)) return protocolo(703, "Rejeição: Data-Hora de Emissão posterior ao horário de recebimento");
            if (T(ide, "mod") == "65" && T(ide, "tpEmis") == "1" && dhEmi < agora.AddMinutes(-5))
                return protocolo(704, "Rejeição: NFC-e com Data-Hora de emissão atrasada");

            var tot = inf.Element(N + "total")?.Element(N + "ICMSTot");
            var itens = inf.Elements(N + "det").Where(d => T(d, "prod/indTot") != "0").ToList();
            if (Math.Abs(itens.Sum(d => D(d, "prod/vProd")) - D(tot, "vProd")) > 0.005)
                return protocolo(564, "Rejeição: Total do Produto / Serviço difere do somatório dos itens");
            double vNF = D(tot, "vProd") - D(tot, "vDesc") + D(tot, "vST") + D(tot, "vFCPST") + D(tot, "vFrete") + D(tot, "vSeg") +
                         D(tot, "vOutro") + D(tot, "vII") + D(tot, "vIPI") + D(tot, "vIPIDevol");
            if (Math.Abs(vNF - D(tot, "vNF")) > 0.005)
                return protocolo(610, "Rejeição: Total da NF difere do somatório dos Valores compõe o valor Total da NF.");

            if (File.Exists(ArquivoProc(chave)))
            {
                var anterior = Ler(ArquivoProc(chave));
                return protocolo(204, "Rejeição: Duplicidade de NF-e [nProt:" + T(anterior, "protNFe/infProt/nProt") + "][dhAut:" + T(anterior, "protNFe/infProt/dhRecbto") + "]");
            }
            var mesmaNota = Directory.GetFiles(Pasta, "??????" + chave.Substring(6, 28) + "*-procNFe.xml").FirstOrDefault();
            if (mesmaNota != null)
            {
                var anterior = Ler(mesmaNota);
                return protocolo(539, "Rejeição: Duplicidade de NF-e, com diferença na Chave de Acesso [chNFe: " + T(anterior, "protNFe/infProt/chNFe") +
                    "][nProt:" + T(anterior, "protNFe/infProt/nProt") + "][dhAut:" + T(anterior, "protNFe/infProt/dhRecbto") + "]");
            }
            if (Inutilizado(cnpjEmit, T(ide, "mod"), int.Parse(T(ide, "serie"), C), int.Parse(T(ide, "nNF"), C)))
                return protocolo(206, "Rejeição: NF-e já está inutilizada na Base de dados da SEFAZ");

            var prot = protocolo(100, "Autorizado o uso da NF-e", NovoProtocolo(cUF), AssinaturaDigital.DigestValue(xmlNFe));
            Gravar(ArquivoProc(chave), new XElement(N + "nfeProc", new XAttribute("versao", "4.00"), nfe,
                XElement.Parse(prot.GerarXML().OuterXml, LoadOptions.PreserveWhitespace)));
            return prot;
        }

        /// <summary>Situation of a note (consSitNFe): authorised (100) or cancelled (101), with its protocol and events.</summary>
        internal static RetConsSitNFe Consultar(string chave, TipoAmbiente tpAmb)
        {
            int cUF = chave != null && chave.Length >= 2 && int.TryParse(chave.Substring(0, 2), out var uf) ? uf : 0;
            var ret = new RetConsSitNFe { Versao = "4.00", TpAmb = tpAmb, VerAplic = VerAplic, CUF = cUF, dhRecbto = Agora, ChNFe = chave };
            if (!ChaveAcesso.Valida(chave)) { ret.CStat = 236; ret.XMotivo = "Rejeição: Chave de Acesso com dígito verificador inválido"; return ret; }
            if (!File.Exists(ArquivoProc(chave))) { ret.CStat = 217; ret.XMotivo = "Rejeição: NF-e não consta na base de dados da SEFAZ"; return ret; }
            var proc = Ler(ArquivoProc(chave));
            if (T(proc, "protNFe/infProt/tpAmb") != ((int)tpAmb).ToString(C))
            { ret.CStat = 252; ret.XMotivo = "Rejeição: Ambiente informado diverge do Ambiente de recebimento"; return ret; }
            ret.ProtNFe = XMLUtility.Deserializar<ProtNFe>(proc.Element(N + "protNFe").ToString(SaveOptions.DisableFormatting));
            var eventos = ArquivosEvento(chave).Select(a => XMLUtility.Deserializar<ProcEventoNFe>(File.ReadAllText(a))).ToList();
            if (eventos.Count > 0) ret.ProcEventoNFe = eventos;
            bool cancelada = eventos.Any(e => e.Evento.InfEvento.TpEvento == TipoEventoNFe.Cancelamento);
            // A note whose cancellation was registered out of time (cStat 155) also gives 101
            // here. The authority answers 151 for such a note and 150 for a note authorised out of
            // time, and this code never gives either of those codes.
            ret.CStat = cancelada ? 101 : 100;
            ret.XMotivo = cancelada ? "Cancelamento de NF-e homologado" : "Autorizado o uso da NF-e";
            return ret;
        }

        static bool Inutilizado(string cnpj, string mod, int serie, int numero) =>
            Directory.Exists(Path.Combine(Pasta, "inut")) &&
            Directory.GetFiles(Path.Combine(Pasta, "inut"), cnpj + "_" + mod + "_" + serie.ToString("000") + "_*.xml").Any(a =>
            {
                var partes = Path.GetFileNameWithoutExtension(a).Split('_', '-');
                return numero >= int.Parse(partes[3], C) && numero <= int.Parse(partes[4], C);
            });

        // ---------------------------------------------------------------- events

        /// <summary>Judges one signed evento; when it is registered, keeps the procEventoNFe and returns it in proc.</summary>
        internal static RetEvento RegistrarEvento(string xmlEvento, out string proc)
        {
            proc = null;
            var evento = XElement.Parse(xmlEvento, LoadOptions.PreserveWhitespace);
            var inf = evento.Element(N + "infEvento");
            var chave = T(inf, "chNFe");
            int tpEvento = int.TryParse(T(inf, "tpEvento"), out var tp) ? tp : 0;
            int nSeq = int.TryParse(T(inf, "nSeqEvento"), out var n) ? n : 0;
            int cOrgao = int.TryParse(T(inf, "cOrgao"), out var o) ? o : 0;
            var tpAmb = T(inf, "tpAmb") == "1" ? TipoAmbiente.Producao : TipoAmbiente.Homologacao;
            var agora = Agora;
            var info = new InfEventoRetEvento
            {
                TpAmb = tpAmb, VerAplic = VerAplic, COrgao = cOrgao, ChNFe = chave, TpEvento = T(inf, "tpEvento"),
                XEvento = T(inf, "detEvento/descEvento"), NSeqEvento = T(inf, "nSeqEvento"), dhRegEvento = agora
            };
            var ret = new RetEvento { Versao = "1.00", InfEvento = info };
            RetEvento rejeita(int cStat, string xMotivo) { info.CStat = cStat; info.XMotivo = xMotivo; return ret; }

            if (evento.Element(DS + "Signature") == null) return rejeita(215, "Rejeição: Falha no schema XML (evento sem assinatura)");
            if (!AssinaturaDigital.Confere(xmlEvento)) return rejeita(297, "Rejeição: Assinatura difere do calculado");
            if (!ChaveAcesso.Valida(chave)) return rejeita(236, "Rejeição: Chave de Acesso com dígito verificador inválido");
            var arquivo = Path.Combine(Pasta, chave + "_" + tpEvento + "_" + nSeq.ToString("00") + "-procEventoNFe.xml");
            if (File.Exists(arquivo)) return rejeita(573, "Rejeição: Duplicidade de Evento");

            var nota = File.Exists(ArquivoProc(chave)) ? Ler(ArquivoProc(chave)) : null;
            var eventos = ArquivosEvento(chave).Select(a => Path.GetFileName(a)).ToList();
            bool cancelada = eventos.Any(a => a.StartsWith(chave + "_110111_", StringComparison.Ordinal));
            int cStat = 135;
            string xMotivo = "Evento registrado e vinculado a NF-e";

            // Only cancellation (110111), the correction letter (110110) and the recipient events
            // 2102xx are taken here, and any other type is rejected with 215. The authority
            // registers many more event types.
            if (tpEvento == 110111 || tpEvento == 110110)
            {
                if (T(inf, "CNPJ") != chave.Substring(6, 14)) return rejeita(574, "Rejeição: O autor do evento diverge do emissor da NF-e");
                if (nota == null) return rejeita(217, "Rejeição: NF-e não consta na base de dados da SEFAZ");
                if (T(nota, "protNFe/infProt/tpAmb") != T(inf, "tpAmb")) return rejeita(252, "Rejeição: Ambiente informado diverge do Ambiente de recebimento");
                if (cancelada) return rejeita(tpEvento == 110111 ? 573 : 218, tpEvento == 110111 ? "Rejeição: Duplicidade de Evento" : "Rejeição: NF-e já está cancelada na base de dados da SEFAZ");
                if (tpEvento == 110111)
                {
                    if (T(inf, "detEvento/nProt") != T(nota, "protNFe/infProt/nProt")) return rejeita(222, "Rejeição: Protocolo de Autorização de Uso difere do cadastrado");
                    var autorizada = DateTimeOffset.Parse(T(nota, "protNFe/infProt/dhRecbto"), C);
                    var prazo = T(nota, "NFe/infNFe/ide/mod") == "65" ? TimeSpan.FromMinutes(30) : TimeSpan.FromHours(24);
                    if (agora - autorizada > prazo) { cStat = 155; xMotivo = "Cancelamento homologado fora de prazo"; }
                }
            }
            else if (tpEvento / 100 == 2102)
            {
                // The author of a recipient event is not compared with the recipient of the note
                // here, although the authority accepts these events only from the note's
                // recipient.
                if (nota == null) { cStat = 136; xMotivo = "Evento registrado, mas não vinculado a NF-e"; }
            }
            else return rejeita(215, "Rejeição: Falha no schema XML (tipo de evento não previsto)");

            info.CStat = cStat;
            info.XMotivo = xMotivo;
            info.NProt = NovoProtocolo(cOrgao);
            var procEvento = new XElement(N + "procEventoNFe", new XAttribute("versao", "1.00"), evento,
                XElement.Parse(ret.GerarXML().OuterXml, LoadOptions.PreserveWhitespace));
            Gravar(arquivo, procEvento);
            proc = procEvento.ToString(SaveOptions.DisableFormatting);
            return ret;
        }

        // ---------------------------------------------------------------- inutilização

        internal static RetInutNFe Inutilizar(string xmlInut)
        {
            var inut = XElement.Parse(xmlInut, LoadOptions.PreserveWhitespace);
            var inf = inut.Element(N + "infInut");
            var tpAmb = T(inf, "tpAmb") == "1" ? TipoAmbiente.Producao : TipoAmbiente.Homologacao;
            int cUF = int.TryParse(T(inf, "cUF"), out var uf) ? uf : 0;
            string cnpj = T(inf, "CNPJ"), mod = T(inf, "mod");
            int serie = int.Parse("0" + T(inf, "serie"), C), ini = int.Parse("0" + T(inf, "nNFIni"), C), fin = int.Parse("0" + T(inf, "nNFFin"), C);
            var info = new RetInutNFeInfInut
            {
                TpAmb = tpAmb, VerAplic = VerAplic, CUF = cUF, Ano = T(inf, "ano"), CNPJ = cnpj, Mod = mod, Serie = T(inf, "serie"),
                NNFIni = T(inf, "nNFIni"), NNFFin = T(inf, "nNFFin"), dhRecbto = Agora
            };
            var ret = new RetInutNFe { Versao = "4.00", InfInut = info };
            RetInutNFe rejeita(int cStat, string xMotivo) { info.CStat = cStat; info.XMotivo = xMotivo; return ret; }

            if (inut.Element(DS + "Signature") == null) return rejeita(225, "Rejeição: Falha no Schema XML (pedido sem assinatura)");
            if (!AssinaturaDigital.Confere(xmlInut)) return rejeita(297, "Rejeição: Assinatura difere do calculado");
            if (!CNPJValido(cnpj)) return rejeita(207, "Rejeição: CNPJ do emitente inválido");
            for (int numero = ini; numero <= fin; numero++)
                if (Inutilizado(cnpj, mod, serie, numero)) return rejeita(256, "Rejeição: Uma NF-e da faixa já está inutilizada na Base de dados da SEFAZ");
            var usadas = Directory.GetFiles(Pasta, "??????" + cnpj + mod + serie.ToString("000") + "*-procNFe.xml")
                .Select(a => int.Parse(Path.GetFileName(a).Substring(25, 9), C));
            if (usadas.Any(numero => numero >= ini && numero <= fin)) return rejeita(241, "Rejeição: Um número da faixa já foi utilizado");

            info.CStat = 102;
            info.XMotivo = "Inutilização de número homologado";
            info.NProt = NovoProtocolo(cUF);
            Gravar(Path.Combine(Pasta, "inut", cnpj + "_" + mod + "_" + serie.ToString("000") + "_" + ini.ToString("000000000") + "_" + fin.ToString("000000000") + "-procInutNFe.xml"),
                new XElement(N + "procInutNFe", new XAttribute("versao", "4.00"), inut, XElement.Parse(ret.GerarXML().OuterXml, LoadOptions.PreserveWhitespace)));
            return ret;
        }

        // ---------------------------------------------------------------- distribution, status, GTIN

        internal static RetDistDFeInt Distribuir(DistDFeInt pedido)
        {
            var ret = new RetDistDFeInt { Versao = "1.01", TpAmb = pedido.TpAmb, VerAplic = VerAplic, dhResp = Agora, UltNSU = "000000000000000", MaxNSU = "000000000000000" };
            // Only a query by access key (consChNFe) is answered here. The national distribution
            // service also answers queries by NSU (distNSU, consNSU), and it hands a note only to
            // the parties named in it, which is not checked here.
            var chave = pedido.ConsChNFe?.ChNFe;
            if (!ChaveAcesso.Valida(chave)) { ret.CStat = 236; ret.XMotivo = "Rejeição: Chave de Acesso com dígito verificador inválido"; return ret; }
            if (!File.Exists(ArquivoProc(chave))) { ret.CStat = 137; ret.XMotivo = "Nenhum documento localizado"; return ret; }
            // The NSU comes from one shared counter and is new on each call, so the same note gets
            // a different NSU each time it is asked for. In the national service a document keeps
            // the NSU it was given.
            var nsu = Proximo("nsu").ToString("000000000000000");
            using (var comprimido = new MemoryStream())
            {
                using (var gz = new GZipStream(comprimido, CompressionMode.Compress, true))
                {
                    var bytes = File.ReadAllBytes(ArquivoProc(chave));
                    gz.Write(bytes, 0, bytes.Length);
                }
                ret.LoteDistDFeInt = new LoteDistDFeInt { DocZip = { new DocZip { NSU = nsu, Schema = "procNFe_v4.00.xsd", Value = Convert.ToBase64String(comprimido.ToArray()) } } };
            }
            ret.UltNSU = ret.MaxNSU = nsu;
            ret.CStat = 138;
            ret.XMotivo = "Documento localizado";
            return ret;
        }

        /// <summary>
        /// The answer is fixed: it is always 107 with TMed 1, whatever the state or environment
        /// asked. The authority's status service can also answer that it is stopped (108 or 109)
        /// and gives its actual mean response time.
        /// </summary>
        internal static RetConsStatServ Status(ConsStatServ pedido) => new RetConsStatServ
        {
            Versao = "4.00", TpAmb = pedido.TpAmb, VerAplic = VerAplic, CStat = 107, XMotivo = "Serviço em Operação",
            CUF = (int)pedido.CUF, dhRecbto = Agora, TMed = 1
        };

        /// <summary>The GTIN register: the product kept under ccg\&lt;GTIN&gt;.xml, after the GS1 check digit is checked.</summary>
        internal static RetConsGTIN ConsultarGTIN(string gtin)
        {
            var ret = new RetConsGTIN { Versao = "1.00", VerAplic = VerAplic, dhResp = Agora, GTIN = gtin };
            bool digitos = gtin != null && System.Text.RegularExpressions.Regex.IsMatch(gtin, "^([0-9]{8}|[0-9]{12,14})$");
            if (!digitos || !GTINValido(gtin)) { ret.CStat = 9491; ret.XMotivo = "Rejeição: GTIN inválido"; return ret; }
            var arquivo = Path.Combine(Pasta, "ccg", gtin + ".xml");
            if (!File.Exists(arquivo)) { ret.CStat = 9492; ret.XMotivo = "Rejeição: GTIN não encontrado no Cadastro Centralizado de GTIN"; return ret; }
            var produto = XMLUtility.Deserializar<RetConsGTIN>(File.ReadAllText(arquivo));
            produto.Versao = "1.00";
            produto.VerAplic = VerAplic;
            produto.dhResp = Agora;
            produto.GTIN = gtin;
            produto.CStat = 9490;
            produto.XMotivo = "Consulta realizada com sucesso";
            return produto;
        }

        static bool GTINValido(string gtin)
        {
            int soma = 0;
            for (int i = gtin.Length - 2, peso = 3; i >= 0; i--, peso = 4 - peso) soma += (gtin[i] - '0') * peso;
            return (10 - soma % 10) % 10 == gtin[gtin.Length - 1] - '0';
        }
    }
}
