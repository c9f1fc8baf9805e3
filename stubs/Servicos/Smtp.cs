// Stands in for the company's own SMTP server (Empresa: SMTPEmail, PortaEmail, UsuarioEmail, SenhaEmail, SSLEmail), to
// which the program sends through System.Net.Mail.SmtpClient: each message is written as <dataFolder>/smtp/<timestamp>-<n>.eml.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;

namespace ServicosStandIn;

/// <summary>
/// Speaks what SmtpClient uses: EHLO/HELO, STARTTLS (a certificate from this stand-in's authority for the name the client
/// asks for, else for the address it reached), AUTH PLAIN and LOGIN (any credentials: the user is recorded in the message's
/// X-Usuario-SMTP header), MAIL FROM, RCPT TO, DATA (dot-unstuffed, written as received after the X-Usuario-SMTP,
/// X-Remetente-SMTP and X-Destinatarios-SMTP headers), RSET, NOOP, QUIT.
/// </summary>
public static class Smtp
{
    private static int numero;

    /// <summary>Listens on the loopback port and answers each connection on its own task.</summary>
    public static void Escutar(int porta, Autoridade autoridade)
    {
        var escuta = new TcpListener(IPAddress.Loopback, porta);
        escuta.Start();
        Console.WriteLine($"SMTP em 127.0.0.1:{porta}, mensagens em {Program.Pasta("smtp")}");
        _ = Task.Run(() =>
        {
            while (true)
            {
                var cliente = escuta.AcceptTcpClient();
                _ = Task.Run(() => Atender(cliente, autoridade));
            }
        });
    }

    private static void Atender(TcpClient cliente, Autoridade autoridade)
    {
        using (cliente)
        {
            try
            {
                Stream s = cliente.GetStream();
                string endereco = ((IPEndPoint)cliente.Client.LocalEndPoint).Address.ToString();
                bool tls = false;
                string usuario = "", remetente = "";
                var destinatarios = new List<string>();
                Escrever(s, "220 localhost ESMTP Principal (stand-in)");
                for (string linha; (linha = Linha(s)) != null;)
                {
                    string comando = linha.Split(' ')[0].ToUpperInvariant(), argumento = linha.Length > comando.Length ? linha[(comando.Length + 1)..].Trim() : "";
                    switch (comando)
                    {
                        case "EHLO":
                            Escrever(s, "250-localhost\r\n250-8BITMIME\r\n250-AUTH LOGIN PLAIN\r\n" + (tls ? "" : "250-STARTTLS\r\n") + "250 OK");
                            break;
                        case "HELO":
                        case "NOOP":
                            Escrever(s, "250 OK");
                            break;
                        case "STARTTLS":
                            Escrever(s, "220 Pronto para TLS");
                            var seguro = new SslStream(s, false);
                            seguro.AuthenticateAsServer(new SslServerAuthenticationOptions
                            {
                                ServerCertificateSelectionCallback = (_, nome) => autoridade.Certificado(string.IsNullOrEmpty(nome) ? endereco : nome),
#pragma warning disable SYSLIB0039, SYSLIB0040
                                // Mono's SmtpClient offers only TLS 1.0 (SslProtocols.Default), which OpenSSL 3 refuses above
                                // security level 0; this policy is what sets level 0 (the client offers no null cipher)
                                EnabledSslProtocols = SslProtocols.Tls | SslProtocols.Tls12 | SslProtocols.Tls13,
                                EncryptionPolicy = EncryptionPolicy.AllowNoEncryption,
#pragma warning restore SYSLIB0039, SYSLIB0040
                            });
                            (s, tls, usuario, remetente) = (seguro, true, "", "");
                            destinatarios.Clear();
                            break;
                        case "AUTH":
                            string[] partes = argumento.Split(' ');
                            if (partes[0].ToUpperInvariant() == "PLAIN")
                            {
                                if (partes.Length < 2) Escrever(s, "334 ");
                                // Invalid base64 throws FormatException, and the catch below then
                                // closes the connection. RFC 4954 has a server reject the AUTH
                                // command with a 501 reply instead.
                                string credencial = Encoding.UTF8.GetString(Convert.FromBase64String(partes.Length < 2 ? Linha(s) : partes[1]));
                                usuario = credencial.Split('\0')[1];
                            }
                            else if (partes[0].ToUpperInvariant() == "LOGIN")
                            {
                                if (partes.Length < 2) Escrever(s, "334 VXNlcm5hbWU6");
                                usuario = Encoding.UTF8.GetString(Convert.FromBase64String(partes.Length < 2 ? Linha(s) : partes[1]));
                                Escrever(s, "334 UGFzc3dvcmQ6");
                                // The password line is read and discarded.
                                Linha(s);
                            }
                            else
                            {
                                Escrever(s, "504 Mecanismo não suportado");
                                break;
                            }
                            Escrever(s, "235 Autenticado");
                            break;
                        case "MAIL":
                            remetente = Endereco(argumento);
                            destinatarios.Clear();
                            Escrever(s, "250 OK");
                            break;
                        // RCPT is accepted without a preceding MAIL and without checking the
                        // address. RFC 5321 servers answer 503 to RCPT that comes before MAIL.
                        case "RCPT":
                            destinatarios.Add(Endereco(argumento));
                            Escrever(s, "250 OK");
                            break;
                        case "DATA":
                            if (destinatarios.Count == 0)
                            {
                                Escrever(s, "503 RCPT TO antes de DATA");
                                break;
                            }
                            Escrever(s, "354 Termine com <CRLF>.<CRLF>");
                            var texto = new StringBuilder($"X-Usuario-SMTP: {usuario}\r\nX-Remetente-SMTP: {remetente}\r\nX-Destinatarios-SMTP: {string.Join(", ", destinatarios)}\r\n");
                            for (string l; (l = Linha(s)) != "." && l != null;)
                                texto.Append(l.StartsWith('.') ? l[1..] : l).Append("\r\n");
                            string arquivo = Path.Combine(Program.Pasta("smtp"), $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref numero)}.eml");
                            File.WriteAllText(arquivo, texto.ToString(), Encoding.Latin1);
                            Console.WriteLine($"SMTP {usuario}: {remetente} -> {string.Join(", ", destinatarios)} gravado em {arquivo}");
                            destinatarios.Clear();
                            Escrever(s, "250 Mensagem gravada");
                            break;
                        case "RSET":
                            remetente = "";
                            destinatarios.Clear();
                            Escrever(s, "250 OK");
                            break;
                        case "QUIT":
                            Escrever(s, "221 Até logo");
                            return;
                        default:
                            Escrever(s, "502 Comando não suportado");
                            break;
                    }
                }
            }
            catch (Exception e) when (e is IOException or AuthenticationException or SocketException or ObjectDisposedException or FormatException or IndexOutOfRangeException)
            {
                Console.WriteLine("SMTP: conexão encerrada: " + e.Message);
            }
        }
    }

    private static string Endereco(string argumento) => argumento[(argumento.IndexOf(':') + 1)..].Trim().Split(' ')[0].Trim('<', '>');

    /// <summary>One line without its CRLF, its bytes kept as they came (Latin1), or null when the client closed.</summary>
    private static string Linha(Stream s)
    {
        var bytes = new List<byte>();
        int b;
        while ((b = s.ReadByte()) >= 0 && b != '\n')
            bytes.Add((byte)b);
        if (b < 0 && bytes.Count == 0)
            return null;
        return Encoding.Latin1.GetString(bytes.ToArray()).TrimEnd('\r');
    }

    private static void Escrever(Stream s, string resposta)
    {
        s.Write(Encoding.UTF8.GetBytes(resposta + "\r\n"));
        s.Flush();
    }
}
