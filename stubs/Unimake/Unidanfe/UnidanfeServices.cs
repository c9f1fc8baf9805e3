// Stand-in for Unimake.Unidanfe.UnidanfeServices and Unimake.Unidanfe.Configurations.UnidanfeConfiguration,
// which hand a fiscal XML to the UniDANFe program. Here the document is drawn as a PDF (Pdf.DanfePdf) next to
// the XML file it names, or in the folder "DANFE" of the current directory when Arquivo holds the XML itself;
// then printed (lp, or the shell's "print"), shown (the system's PDF viewer) and e-mailed (a .eml file in the
// "Email" folder beside the PDF) as the configuration asks.
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Xml.Linq;
using Unimake.Unidanfe.Configurations;
using Unimake.Unidanfe.Pdf;

namespace Unimake.Unidanfe.Configurations
{
    public class UnidanfeConfiguration
    {
        /// <summary>The XML itself or the path of its file.</summary>
        public string Arquivo { get; set; }
        public bool Visualizar { get; set; }
        public bool Imprimir { get; set; }
        public bool EnviaEmail { get; set; }
        public bool Cancelada { get; set; }
        /// <summary>Layout: "RETRATO", "PAISAGEM", "DANFE_ETIQ"…</summary>
        public string Configuracao { get; set; }
        /// <summary>Path of the logo image.</summary>
        public string Logotipo { get; set; }
        public string Email { get; set; }
        public string EmailCC { get; set; }
        public string EmailCCO { get; set; }
    }
}

namespace Unimake.Unidanfe
{
    public static class UnidanfeServices
    {
        /// <summary>Draws the document and prints, shows or e-mails it; returns the path of the PDF.</summary>
        public static string Execute(UnidanfeConfiguration configuration)
        {
            if (configuration == null) throw new ArgumentNullException(nameof(configuration));
            var arquivo = configuration.Arquivo ?? "";
            string xml, origem = null;
            if (arquivo.TrimStart().StartsWith("<", StringComparison.Ordinal)) xml = arquivo;
            else
            {
                if (!File.Exists(arquivo)) throw new FileNotFoundException("Arquivo XML não encontrado: " + arquivo, arquivo);
                origem = Path.GetFullPath(arquivo);
                xml = File.ReadAllText(origem);
            }
            var raiz = XElement.Parse(xml);
            var pasta = origem != null ? Path.GetDirectoryName(origem) : Path.Combine(Environment.CurrentDirectory, "DANFE");
            Directory.CreateDirectory(pasta);
            var nome = origem != null ? Path.GetFileNameWithoutExtension(origem) : DanfePdf.Chave(raiz) ?? DateTime.Now.ToString("yyyyMMddHHmmssfff");
            if (raiz.Name.LocalName.IndexOf("evento", StringComparison.OrdinalIgnoreCase) >= 0) nome += "-evento";
            if (configuration.Cancelada) nome += "-cancelada";
            var pdf = Path.Combine(pasta, nome + ".pdf");
            File.WriteAllBytes(pdf, DanfePdf.Gerar(raiz, configuration.Cancelada, configuration.Configuracao, configuration.Logotipo));

            if (configuration.Imprimir) Imprimir(pdf);
            if (configuration.Visualizar)
            {
                // Without a desktop viewer (a server, a test run) the PDF stays in its folder.
                try { Process.Start(new ProcessStartInfo(pdf) { UseShellExecute = true }); }
                catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is InvalidOperationException || ex is FileNotFoundException) { }
            }
            if (configuration.EnviaEmail) Enviar(configuration, pdf, xml, nome);
            return pdf;
        }

        static void Imprimir(string pdf)
        {
            try
            {
                var unix = Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
                var info = unix ? new ProcessStartInfo("lp", "\"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }
                                : new ProcessStartInfo(pdf) { Verb = "print", UseShellExecute = true, CreateNoWindow = true };
                using (var processo = Process.Start(info))
                {
                    if (!unix) return;
                    var erro = processo.StandardError.ReadToEnd();
                    processo.WaitForExit(30000);
                    if (processo.ExitCode != 0) throw new InvalidOperationException(erro.Trim());
                }
            }
            catch (Exception ex) when (!(ex is InvalidOperationException))
            {
                throw new InvalidOperationException("Não foi possível imprimir o documento: " + ex.Message, ex);
            }
        }

        /// <summary>The message (PDF and XML attached) is written as a .eml file to the "Email" folder beside the PDF.</summary>
        static void Enviar(UnidanfeConfiguration configuration, string pdf, string xml, string nome)
        {
            if (string.IsNullOrWhiteSpace(configuration.Email)) throw new InvalidOperationException("Informe o e-mail do destinatário.");
            var caixa = Path.Combine(Path.GetDirectoryName(pdf), "Email");
            Directory.CreateDirectory(caixa);
            using (var mensagem = new MailMessage { From = new MailAddress("documentos.fiscais@localhost"), Subject = "Documento fiscal " + nome, Body = "Segue em anexo o documento fiscal " + nome + "." })
            {
                foreach (var (lista, enderecos) in new[] { (mensagem.To, configuration.Email), (mensagem.CC, configuration.EmailCC), (mensagem.Bcc, configuration.EmailCCO) })
                    foreach (var e in (enderecos ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        lista.Add(e.Trim());
                mensagem.Attachments.Add(new Attachment(pdf, "application/pdf"));
                mensagem.Attachments.Add(new Attachment(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)), nome + ".xml", "application/xml"));
                using (var smtp = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = caixa })
                    smtp.Send(mensagem);
            }
        }
    }
}
