/*
 * Prepares, rewrites and checks NF-e return emissions whose observation carries the DevolucaoXml
 * marker. PrepararDevolucaoXmlEmissao loads the stored return context into devolucaoXmlEmissao and
 * checks company, regime and CFOP against it. AplicarDevolucaoXmlEmissao then replaces the
 * generated lote's items, totals and notes with the stored ones. ValidarDevolucaoXmlGerada and
 * ConferirCamposDevolucaoXml confirm that serialization kept every stored value. While the field
 * is null, the apply and validate steps return at once and leave the normal flow alone, so
 * Preparar must run for each note before them.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Windows.Forms;
using System.Web.Caching;
using System.Xml;
using System.Xml.Linq;
using Unimake.Business.DFe.Utility;
using Unimake.Business.DFe.Xml.CTe;
using ACBrLib.MDFe;
using ACBrLib.Mail;
using ACBrLib.NFe;
using Unimake.Business.DFe.Xml.NF3e;
using Unimake.Business.DFe.Xml.NFCom;

namespace Principal.Classes
{
    public partial class DocumentosEletronicos
    {
        /// <summary>
        /// Context of the note being emitted: set by PrepararDevolucaoXmlEmissao and read by the
        /// apply and validate steps. Null means the note follows the normal flow.
        /// </summary>
        private ContextoDevolucaoXml devolucaoXmlEmissao;
        private ACBrLib.NFe.ACBrNFe ACBrNFe;
        private ACBrLib.MDFe.ACBrMDFe ACBrMDFe;
        private ACBrLib.Mail.ACBrMail acBrMail;
        private static X509Certificate2 CertificadoSelecionadoField;
        private RestResponse response;

        private void PrepararDevolucaoXmlEmissao(int empresa, string codigoNota, string observacao, string status, string ufDestinatario)
        {
            // Reset first, so a context left over from a previous note cannot carry into this one
            // when the marker is absent.
            devolucaoXmlEmissao = null;
            if ((observacao ?? "").Contains(DevolucaoXml.Marcador) == false) return;

            // codigoNota must parse as a positive integer; for example, "0" or "12a" fails this
            // check.
            DevolucaoXml.Exigir(int.TryParse(codigoNota, out int notaId) && notaId > 0, "Codigo da nota invalido.");
            DevolucaoXmlRepositorio repositorio;
            // The repository is built while conn is connected, and conn is released in finally
            // even if construction fails. Reads then go through the connection returned by
            // repositorio.Abrir.
            try { repositorio = new DevolucaoXmlRepositorio(conn.conectar()); }
            finally { conn.desconectar(); }

            using (SqlConnection cnLeitura = repositorio.Abrir())
            {
                bool tabelaOriginalExiste;
                // The context is loaded only when the NotaFiscalDevolucaoXml table exists, so a
                // database without that table leaves the context null.
                using (SqlCommand cmd = new SqlCommand("SELECT CASE WHEN OBJECT_ID('dbo.NotaFiscalDevolucaoXml','U') IS NULL THEN 0 ELSE 1 END", cnLeitura))
                    tabelaOriginalExiste = Convert.ToInt32(cmd.ExecuteScalar()) == 1;

                if (tabelaOriginalExiste) devolucaoXmlEmissao = DevolucaoXmlRepositorio.CarregarContexto(cnLeitura, null, empresa, notaId);
                if (devolucaoXmlEmissao == null)
                {
                    // The method only gets here when the marker is present, so this condition is
                    // false. A marked note with no stored metadata is refused with the blocking
                    // message instead of going on with normally calculated taxes.
                    DevolucaoXml.Exigir((observacao ?? "").Contains(DevolucaoXml.Marcador) == false, "Metadados de devolucao ausentes. Emissao bloqueada para evitar calculo pelo fluxo normal.");
                    return;
                }

                ContextoDevolucaoXml contexto = devolucaoXmlEmissao;
                DevolucaoXml.Exigir(contexto.CnpjEmpresa == DevolucaoXml.Digitos(cnpjemitentenfce), "Empresa difere da devolucao gravada.");
                // The origin is checked again for every status except PROCESSANDO.
                if (status != "PROCESSANDO") repositorio.ValidarOrigem(cnLeitura, null, contexto);

                TotaisDevolucaoXml totais = new TotaisDevolucaoXml(contexto);
                foreach (XElement det in totais.Itens)
                {
                    // For each stored item, the SN and ME regimes must carry CSOSN in the ICMS
                    // group and other regimes must not; ME also limits CFOP to 5202 or 6202. The
                    // first digit of the CFOP must match the route: emitter "SP" and recipient
                    // "sp" compare equal ignoring case, so the CFOP must start with 5, while SP to
                    // RJ needs 6.
                    bool simples = regimeemitente == "SN" || regimeemitente == "ME";
                    bool temCsosn = DevolucaoXml.Texto(DevolucaoXml.GrupoICMS(det), "CSOSN") != "";
                    DevolucaoXml.Exigir(simples == temCsosn, "Regime da empresa exige outro grupo de CST/CSOSN. Configure a regra fiscal especifica da devolucao; o sistema nao copiara a tributacao incompativel.");
                    string cfop = DevolucaoXml.Texto(det, "prod/CFOP");
                    if (regimeemitente == "ME") DevolucaoXml.Exigir(cfop == "5202" || cfop == "6202", "CFOP de saida de devolucao incompativel com CRT MEI neste fluxo.");
                    bool interno = string.Equals(ufemitente, ufDestinatario, StringComparison.OrdinalIgnoreCase);
                    DevolucaoXml.Exigir(cfop.StartsWith(interno ? "5" : "6", StringComparison.Ordinal), "CFOP de devolucao incompativel com as UFs.");
                }
            }
        }

        private void AplicarDevolucaoXmlEmissao(Unimake.Business.DFe.Xml.NFe.EnviNFe lote)
        {
            if (devolucaoXmlEmissao == null) return;
            ContextoDevolucaoXml contexto = devolucaoXmlEmissao;
            TotaisDevolucaoXml totais = new TotaisDevolucaoXml(contexto);

            // The lote is serialized so that the first NFe in the NF-e namespace can be edited as
            // XML; only that NFe is rewritten and put back into NFe[0].
            System.Xml.XmlDocument documentoGerado = lote.GerarXML();
            XmlElement elementoNFe = documentoGerado.GetElementsByTagName("NFe", DevolucaoXml.Ns.NamespaceName).Item(0) as XmlElement;
            DevolucaoXml.Exigir(elementoNFe != null, "Nao foi possivel localizar NFe no XML do lote.");

            XElement nfe = DevolucaoXml.Ler(elementoNFe.OuterXml);
            XElement infNFe = nfe.Element(DevolucaoXml.Ns + "infNFe");
            DevolucaoXml.Exigir(infNFe != null, "Nao foi possivel localizar infNFe para a devolucao.");
            XElement ide = infNFe.Element(DevolucaoXml.Ns + "ide");
            // Requires the generated header to be finNFe 4 and tpNF 1, with the stored company as
            // emitter and the stored supplier as recipient.
            DevolucaoXml.Exigir(DevolucaoXml.Texto(ide, "finNFe") == "4" && DevolucaoXml.Texto(ide, "tpNF") == "1", "Finalidade ou tipo da devolucao incorretos.");
            DevolucaoXml.Exigir(DevolucaoXml.Texto(infNFe, "dest/CNPJ") == contexto.CnpjFornecedor && DevolucaoXml.Texto(infNFe, "emit/CNPJ") == contexto.CnpjEmpresa, "Participantes da devolucao divergentes.");

            // Repeated generated NFref entries are removed; the validation afterwards requires the
            // header to keep at least one reference and no duplicates.
            foreach (IGrouping<string, XElement> grupoRef in ide.Elements(DevolucaoXml.Ns + "NFref").GroupBy(r => r.ToString(SaveOptions.DisableFormatting)).ToList())
                foreach (XElement repetida in grupoRef.Skip(1).ToList()) repetida.Remove();
            // indFinal and indPres are forced to 0 when they are present.
            XElement indFinal = ide.Element(DevolucaoXml.Ns + "indFinal");
            if (indFinal != null) indFinal.Value = "0";
            XElement indPres = ide.Element(DevolucaoXml.Ns + "indPres");
            if (indPres != null) indPres.Value = "0";

            // The generated items are dropped and copies of the stored items are inserted before
            // total in stored order. Total is then replaced by the one computed from those items,
            // so values from the normal calculation never reach the note. The cobr billing group
            // is removed as well.
            infNFe.Elements(DevolucaoXml.Ns + "det").Remove();
            XElement total = infNFe.Element(DevolucaoXml.Ns + "total");
            DevolucaoXml.Exigir(total != null, "Grupo total ausente.");
            foreach (XElement det in totais.Itens) total.AddBeforeSelf(new XElement(det));
            total.ReplaceWith(totais.GerarTotal());
            infNFe.Elements(DevolucaoXml.Ns + "cobr").Remove();
            XElement infAdic = infNFe.Element(DevolucaoXml.Ns + "infAdic");
            if (infAdic != null)
            {
                XElement infCpl = infAdic.Element(DevolucaoXml.Ns + "infCpl");
                if (infCpl != null)
                {
                    // The note text loses the marker and everything from the tax-estimate phrase
                    // onward, then gets the distinct source note numbers appended. For example,
                    // "Obs A; Voce pagou aproximadamente: ..." with items from notes 10, 10 and 12
                    // becomes "Obs A; Devolucao referente as NF-e: 10, 12".
                    string comentario = (infCpl.Value ?? "").Replace(DevolucaoXml.Marcador, "").Trim();
                    int inicioCobranca = comentario.IndexOf("; Voce pagou aproximadamente:", StringComparison.Ordinal);
                    if (inicioCobranca >= 0) comentario = comentario.Substring(0, inicioCobranca).Trim();
                    string referencia = "Devolucao referente as NF-e: " + string.Join(", ", contexto.Itens.Select(i => i.NumeroNota).Distinct());
                    infCpl.Value = comentario + (comentario == "" ? "" : "; ") + referencia;
                }
            }

            // The edited NFe is reloaded with no XmlResolver and deserialized back into the lote.
            // The lote is then generated again and validated, so anything the deserializer drops
            // or changes is caught.
            System.Xml.XmlDocument documentoCorrigido = new System.Xml.XmlDocument { XmlResolver = null };
            documentoCorrigido.LoadXml(nfe.ToString(SaveOptions.DisableFormatting));
            lote.NFe[0] = Unimake.Business.DFe.Utility.XMLUtility.Deserializar<Unimake.Business.DFe.Xml.NFe.NFe>(documentoCorrigido);
            ValidarDevolucaoXmlGerada(lote.GerarXML().OuterXml);
        }

        private void ValidarDevolucaoXmlGerada(string conteudo)
        {
            if (devolucaoXmlEmissao == null) return;
            XElement nfe = DevolucaoXml.Ler(conteudo);
            // Accepts either an NFe root or a wrapper such as the whole lote; in the wrapper case,
            // Single requires exactly one infNFe.
            XElement inf = nfe.Name == DevolucaoXml.Ns + "NFe" ? nfe.Element(DevolucaoXml.Ns + "infNFe") : nfe.Descendants(DevolucaoXml.Ns + "infNFe").Single();
            TotaisDevolucaoXml totais = new TotaisDevolucaoXml(devolucaoXmlEmissao);
            List<XElement> dets = inf.Elements(DevolucaoXml.Ns + "det").ToList();
            DevolucaoXml.Exigir(dets.Count == totais.Itens.Count, "Quantidade de itens alterada pela serializacao fiscal.");
            for (int i = 0; i < dets.Count; i++)
            {
                // nItem must run 1, 2, 3 and so on in stored order, and each det, like the total
                // afterwards, must contain every stored field with its stored value.
                DevolucaoXml.Exigir((int)dets[i].Attribute("nItem") == i + 1, "Ordem dos itens alterada.");
                ConferirCamposDevolucaoXml(totais.Itens[i], dets[i]);
            }
            ConferirCamposDevolucaoXml(totais.GerarTotal(), inf.Element(DevolucaoXml.Ns + "total"));
            // Valida apenas o cabecalho.
            List<XElement> referencias = inf.Element(DevolucaoXml.Ns + "ide").Elements(DevolucaoXml.Ns + "NFref").ToList();
            DevolucaoXml.Exigir(referencias.Count > 0, "Referencia ausente no cabecalho.");
            DevolucaoXml.Exigir(referencias.Select(r => r.ToString(SaveOptions.DisableFormatting)).Distinct().Count() == referencias.Count, "Referencia duplicada no cabecalho.");
        }

        /// <summary>
        /// Recursively checks that every child of esperado exists in atual with the same value;
        /// extra children in atual are not checked. Groups recurse, so a missing group is caught by
        /// the null check at the start of the recursive call.
        /// </summary>
        private static void ConferirCamposDevolucaoXml(XElement esperado, XElement atual)
        {
            DevolucaoXml.Exigir(atual != null, "Grupo fiscal perdido na serializacao: " + esperado.Name.LocalName);
            foreach (XElement filho in esperado.Elements())
            {
                XElement atualFilho = atual.Element(filho.Name);
                if (filho.HasElements) ConferirCamposDevolucaoXml(filho, atualFilho);
                else
                {
                    string nome = filho.Name.LocalName;
                    // Leaves whose names start with v, p or q and that parse as invariant decimals
                    // are compared numerically, so "10.00" equals "10", and such a leaf may be
                    // missing only when its expected value is 0. Any other leaf, including a
                    // v-named value that does not parse, must match exactly as a string.
                    bool campoDecimal = nome.StartsWith("v", StringComparison.Ordinal) || nome.StartsWith("p", StringComparison.Ordinal) || nome.StartsWith("q", StringComparison.Ordinal);
                    decimal valor;
                    campoDecimal &= decimal.TryParse(filho.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out valor);
                    if (campoDecimal)
                    {
                        valor = decimal.Parse(filho.Value, CultureInfo.InvariantCulture);
                        if (atualFilho == null && valor == 0m) continue;
                        decimal atualValor;
                        DevolucaoXml.Exigir(atualFilho != null && decimal.TryParse(atualFilho.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out atualValor) && atualValor == valor, "Valor fiscal alterado/perdido: " + nome);
                    }
                    else DevolucaoXml.Exigir(atualFilho != null && atualFilho.Value == filho.Value, "Campo fiscal alterado/perdido: " + nome);
                }
            }
        }
    }
}
