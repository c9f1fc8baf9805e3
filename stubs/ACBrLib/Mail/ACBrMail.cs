// Stand-in for ACBrLib.Mail.ACBrMail (SMTP e-mail). No SMTP: Send writes the message it would
// send, with its attachments, as an .eml file into ACBrLib/Email under the current directory.
// As a real send would, it fails when the server or sender account is not set, there is no
// recipient, or an attached file does not exist.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using ACBrLib.Core;
using ACBrLib.Core.Mail;

namespace ACBrLib.Mail
{
    public sealed class ACBrMail : IDisposable
    {
        private readonly List<MailAddress> destinatarios = new List<MailAddress>();
        private readonly List<Tuple<string, string, MailAttachmentDisposition>> anexos = new List<Tuple<string, string, MailAttachmentDisposition>>();
        private string assunto = "";
        private string corpo = "";

        public ACBrMail(string eArqConfig, string eChaveCrypt)
        {
        }

        public ACBrEmailConfig Config { get; } = new ACBrEmailConfig();

        public void ConfigGravar(string eArqConfig = "")
        {
        }

        public void Clear()
        {
            destinatarios.Clear();
            anexos.Clear();
            assunto = "";
            corpo = "";
        }

        public void AddAddress(string eEmail, string eName = "")
        {
            destinatarios.Add(new MailAddress(eEmail, eName ?? ""));
        }

        public void SetSubject(string eSubject)
        {
            assunto = eSubject ?? "";
        }

        public void AddAltBody(string eAltBody)
        {
            corpo = eAltBody ?? "";
        }

        public void AddAttachment(string eFileName, string eDescription, MailAttachmentDisposition aDisposition)
        {
            anexos.Add(Tuple.Create(eFileName, eDescription, aDisposition));
        }

        public void Send()
        {
            using (var mensagem = new MailMessage())
            {
                foreach (MailAddress destinatario in destinatarios) mensagem.To.Add(destinatario);
                mensagem.Subject = assunto;
                mensagem.Body = corpo;
                foreach (var anexo in anexos)
                {
                    if (!File.Exists(anexo.Item1))
                        throw new FileNotFoundException("Anexo não encontrado: " + anexo.Item1, anexo.Item1);
                    var arquivo = new Attachment(anexo.Item1);
                    if (!string.IsNullOrEmpty(anexo.Item2))
                        arquivo.Name = Path.HasExtension(anexo.Item2) ? anexo.Item2 : anexo.Item2 + Path.GetExtension(anexo.Item1);
                    arquivo.ContentDisposition.Inline = anexo.Item3 == MailAttachmentDisposition.Inline;
                    mensagem.Attachments.Add(arquivo);
                }
                DocumentoFiscal.GravarEml(Config, mensagem);
            }
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
