// Stand-in for ACBrLib.MDFe.ACBrMDFe (MDF-e e-mail). No SMTP: EnviarEmail / EnviarEmailEvento
// write the message, with the MDF-e XML (and event XML) and its DAMDFE PDF attached, as an .eml
// file into ACBrLib/Email under the current directory.
using System;
using ACBrLib.Core;
using ACBrLib.Core.MDFe;

namespace ACBrLib.MDFe
{
    public sealed class ACBrMDFe : IDisposable
    {
        public ACBrMDFe(string eArqConfig, string eChaveCrypt)
        {
        }

        public ACBrMDFeConfig Config { get; } = new ACBrMDFeConfig();

        public void ConfigGravar(string eArqConfig = "")
        {
        }

        public void EnviarEmail(string ePara, string eArquivoXmlMDFe, bool aEnviaPDF, string eAssunto, string eMensagem,
            string[] eCC = null, string[] eAnexos = null)
        {
            DocumentoFiscal.EnviarEmail(Config.Email, "infMDFe", "mdfe", ePara, eArquivoXmlMDFe, null, aEnviaPDF, eAssunto, eMensagem, eCC, eAnexos, false);
        }

        public void EnviarEmailEvento(string ePara, string eArquivoXmlEvento, string eArquivoXmlMDFe, bool aEnviaPDF, string eAssunto,
            string eMensagem, string[] eCC = null, string[] eAnexos = null)
        {
            DocumentoFiscal.EnviarEmail(Config.Email, "infMDFe", "mdfe", ePara, eArquivoXmlMDFe, eArquivoXmlEvento, aEnviaPDF, eAssunto, eMensagem, eCC, eAnexos, false);
        }

        public void Dispose()
        {
        }
    }
}
