// Stands in for the outside web services the program calls (see README): an HTTP proxy on a loopback port.
// Usage: dotnet ServicosStandIn.dll <port> <dataFolder> [<smtpPort>] (the SMTP stand-in, Smtp.cs, on that second port)
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace ServicosStandIn;

/// <summary>
/// CONNECT host:443 for a host that a service serves is answered 200 and the tunnel is opened as TLS
/// with a certificate for that host signed by this stand-in's authority; the requests inside go to
/// that service. A plain request goes by its absolute URL's host, or, sent to the stand-in itself, by
/// the service's path prefix. Any other host or path is refused (502 / 404).
/// </summary>
public static class Program
{
    /// <summary>The data folder given at start; each service keeps what it holds under Pasta(its name).</summary>
    public static string Dados;
    private static Autoridade autoridade;
    private static readonly List<IServico> servicos = [];

    public static string Pasta(string nome) => Directory.CreateDirectory(Path.Combine(Dados, nome)).FullName;

    public static int Main(string[] args)
    {
        // the formats of the answers stay the invariant ones whatever LANG says (ICU is on for SqlClient, Balcao.cs)
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        if (args.Length < 2 || !int.TryParse(args[0], out int porta))
        {
            Console.Error.WriteLine("uso: ServicosStandIn <porta> <pastaDados>");
            return 2;
        }
        Dados = Directory.CreateDirectory(args[1]).FullName;
        autoridade = new Autoridade(Dados);
        foreach (var tipo in typeof(Program).Assembly.GetTypes().Where(t => typeof(IServico).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract).OrderBy(t => t.Name))
            servicos.Add((IServico)Activator.CreateInstance(tipo));
        var escuta = new TcpListener(IPAddress.Loopback, porta);
        escuta.Start();
        if (args.Length > 2) Smtp.Escutar(int.Parse(args[2]), autoridade);
        Console.WriteLine($"ServicosStandIn em 127.0.0.1:{porta}, dados em {Dados}: " +
            string.Join(", ", servicos.Select(s => s.GetType().Name + " [" + string.Join(" ", s.Hosts.Concat(s.Prefixos)) + "]")));
        while (true)
        {
            var cliente = escuta.AcceptTcpClient();
            _ = Task.Run(() => Atender(cliente));
        }
    }

    private static IServico PorHost(string host) => servicos.FirstOrDefault(s => s.Hosts.Contains(host, StringComparer.OrdinalIgnoreCase));

    private static IServico PorCaminho(string caminho) => servicos.FirstOrDefault(s => s.Prefixos.Any(p => caminho.StartsWith(p, StringComparison.OrdinalIgnoreCase)));

    private static void Atender(TcpClient cliente)
    {
        using (cliente)
        {
            try
            {
                Stream rede = cliente.GetStream();
                var primeira = Requisicao.Ler(rede);
                if (primeira == null) return;
                if (primeira.Metodo != "CONNECT")
                {
                    Conversar(rede, primeira, null, r => r.Host is "127.0.0.1" or "localhost" or "" ? PorCaminho(r.Caminho) : PorHost(r.Host));
                    return;
                }
                var servico = PorHost(primeira.Host);
                if (servico == null)
                {
                    Console.WriteLine($"CONNECT {primeira.Host}: recusado, nenhum serviço o atende");
                    Resposta.Escrever(rede, "HTTP/1.1 502 Bad Gateway\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    return;
                }
                Resposta.Escrever(rede, "HTTP/1.1 200 Connection established\r\n\r\n");
                using var tls = new SslStream(rede, false, (_, _, _, _) => true);
                tls.AuthenticateAsServer(new SslServerAuthenticationOptions
                {
                    ServerCertificate = autoridade.Certificado(primeira.Host),
                    ClientCertificateRequired = servico.PedeCertificadoCliente,
                    EnabledSslProtocols = SslProtocols.Tls12 | SslProtocols.Tls13,
                });
                var certificado = tls.RemoteCertificate == null ? null : new X509Certificate2(tls.RemoteCertificate);
                Conversar(tls, Requisicao.Ler(tls), certificado, _ => servico);
            }
            catch (Exception e) when (e is IOException or AuthenticationException or SocketException or ObjectDisposedException)
            {
                Console.WriteLine("conexão encerrada: " + e.Message);
            }
        }
    }

    /// <summary>Answers requests on one connection while the client keeps it alive.</summary>
    private static void Conversar(Stream s, Requisicao r, X509Certificate2 certificado, Func<Requisicao, IServico> escolher)
    {
        for (; r != null; r = Requisicao.Ler(s))
        {
            r.CertificadoCliente = certificado;
            var servico = escolher(r);
            Resposta resposta;
            try
            {
                resposta = servico?.Responder(r)
                    ?? (r.Host is "127.0.0.1" or "localhost" or "" ? Resposta.Texto(404, "nenhum serviço em " + r.Caminho) : Resposta.Texto(502, "nenhum serviço para " + r.Host));
            }
            catch (Exception e)
            {
                resposta = Resposta.Texto(500, e.ToString());
            }
            Console.WriteLine($"{r.Metodo} {r.Host}{r.Caminho} -> {resposta.Status} ({servico?.GetType().Name ?? "-"})");
            bool fechar = string.Equals(r.Cabecalho("Connection") ?? r.Cabecalho("Proxy-Connection"), "close", StringComparison.OrdinalIgnoreCase);
            resposta.Enviar(s, fechar, r.Metodo == "HEAD");
            if (fechar) return;
        }
    }
}
