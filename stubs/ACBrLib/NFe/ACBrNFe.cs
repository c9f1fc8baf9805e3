// Stand-in for ACBrLib.NFe.ACBrNFe (NF-e / NFC-e: DANFE printing and e-mail). No printer and no
// SMTP: Imprimir writes the DANFE of each loaded XML as a PDF file named <chave>-nfe.pdf into the
// folder the impressora argument names when it is a path, else into ACBrLib/ under the current
// directory; ImprimirEvento writes <chave>-evento.pdf there. ImprimirPDF writes into the stream
// it is given. EnviarEmail / EnviarEmailEvento write the message, with the XML and PDF attached,
// as an .eml file into ACBrLib/Email.
using System;
using System.Collections.Generic;
using System.IO;
using ACBrLib.Core;
using ACBrLib.Core.NFe;

namespace ACBrLib.NFe
{
    public sealed class ACBrNFe : IDisposable
    {
        private readonly List<DocumentoFiscal> notas = new List<DocumentoFiscal>();

        public ACBrNFe(string eArqConfig, string eChaveCrypt)
        {
        }

        public ACBrNFeConfig Config { get; } = new ACBrNFeConfig();

        public void ConfigGravar(string eArqConfig = "")
        {
        }

        /// <summary>Loads an NF-e / NFC-e from a file path or from the XML text.</summary>
        public void CarregarXML(string eArquivoOuXML)
        {
            notas.Add(DocumentoFiscal.Carregar(eArquivoOuXML, "infNFe"));
        }

        public void LimparLista()
        {
            notas.Clear();
        }

        public void LimparListaEventos()
        {
        }

        public void Imprimir(string cImpressora = "", int nNumCopias = 1, string cProtocolo = "", bool? bMostrarPreview = null,
            string cMarcaDagua = null, bool? bViaConsumidor = null, bool? bSimplificado = null)
        {
            if (notas.Count == 0)
                throw new Exception("Nenhuma NF-e carregada. Chame CarregarXML antes de imprimir.");
            foreach (DocumentoFiscal nota in notas)
                using (var arquivo = new FileStream(Saida.Arquivo(Pasta(cImpressora), nota.Chave + "-nfe.pdf"), FileMode.Create))
                    Pdf(arquivo, new[] { nota });
        }

        public void ImprimirPDF(Stream aStream)
        {
            Pdf(aStream, notas);
        }

        public void ImprimirEvento(string eArquivoXmlNFe, string eArquivoXmlEvento)
        {
            DocumentoFiscal nota = DocumentoFiscal.Carregar(eArquivoXmlNFe, "infNFe");
            using (var arquivo = new FileStream(Saida.Arquivo("", nota.Chave + "-evento.pdf"), FileMode.Create))
                DocumentoFiscal.EscreverPdfEvento(arquivo, DocumentoFiscal.LerXml(eArquivoXmlEvento), nota);
        }

        public void EnviarEmail(string ePara, string eArquivoXmlNFe, bool aEnviaPDF, string eAssunto, string eMensagem,
            string[] eCC = null, string[] eAnexos = null)
        {
            DocumentoFiscal.EnviarEmail(Config.Email, "infNFe", "nfe", ePara, eArquivoXmlNFe, null, aEnviaPDF, eAssunto, eMensagem, eCC, eAnexos,
                Config.DANFe.TipoDANFE == TipoDANFE.tiPaisagem);
        }

        public void EnviarEmailEvento(string ePara, string eArquivoXmlEvento, string eArquivoXmlNFe, bool aEnviaPDF, string eAssunto,
            string eMensagem, string[] eCC = null, string[] eAnexos = null)
        {
            DocumentoFiscal.EnviarEmail(Config.Email, "infNFe", "nfe", ePara, eArquivoXmlNFe, eArquivoXmlEvento, aEnviaPDF, eAssunto, eMensagem, eCC, eAnexos, false);
        }

        public void Dispose()
        {
            notas.Clear();
        }

        private void Pdf(Stream destino, IList<DocumentoFiscal> documentos)
        {
            bool nfce = documentos.Count > 0 && documentos[0].Modelo == "65";
            DocumentoFiscal.EscreverPdf(destino, documentos, Config.DANFe.TipoDANFE == TipoDANFE.tiPaisagem,
                (nfce ? Config.DANFe.NFCe.MargemEsquerda : Config.DANFe.MargemEsquerda) * 2.83f,
                (nfce ? Config.DANFe.NFCe.MargemDireita : 7) * 2.83f, Config.DANFe.MostraStatus);
        }

        /// <summary>A printer argument that names a path is the folder of the PDF; any other gives ACBrLib/.</summary>
        private static string Pasta(string impressora)
        {
            return string.IsNullOrWhiteSpace(impressora) || Path.HasExtension(impressora) ? "" : impressora;
        }
    }
}
