// Stands in for the outside web services' TLS: this stand-in's own certificate authority and the host certificates it signs.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ServicosStandIn;

/// <summary>
/// The authority is made once into the data folder (ca.pfx) and reused; ca.crt (PEM) is written at
/// each start for the clients to trust (cert-sync --user ca.crt for Mono). Each host's certificate is
/// signed at its first use, with one key for all hosts.
/// </summary>
public class Autoridade
{
    private readonly X509Certificate2 ca;
    private readonly RSA chaveHosts = RSA.Create(2048);
    private readonly ConcurrentDictionary<string, X509Certificate2> hosts = new();

    public Autoridade(string pasta)
    {
        string pfx = Path.Combine(pasta, "ca.pfx");
        if (File.Exists(pfx))
            ca = X509CertificateLoader.LoadPkcs12FromFile(pfx, "", X509KeyStorageFlags.Exportable);
        else
        {
            using var chave = RSA.Create(2048);
            // a name of its own, so authorities of other data folders trusted by the same user do not clash
            var pedido = new CertificateRequest($"CN=Principal Servicos CA {RandomNumberGenerator.GetHexString(8)}, O=Stand-in", chave, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            pedido.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            pedido.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
            pedido.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(pedido.PublicKey, false));
            ca = pedido.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(10));
            string temporario = pfx + "." + Environment.ProcessId;
            File.WriteAllBytes(temporario, ca.Export(X509ContentType.Pkcs12, ""));
            File.Move(temporario, pfx, true);
        }
        File.WriteAllText(Path.Combine(pasta, "ca.crt"), ca.ExportCertificatePem() + "\n");
    }

    public X509Certificate2 Certificado(string host) => hosts.GetOrAdd(host, h =>
    {
        var pedido = new CertificateRequest("CN=" + h, chaveHosts, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var nomes = new SubjectAlternativeNameBuilder();
        nomes.AddDnsName(h);
        pedido.CertificateExtensions.Add(nomes.Build());
        pedido.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
        pedido.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, true));
        pedido.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension([new Oid("1.3.6.1.5.5.7.3.1")], false));
        pedido.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(ca, true, false));
        var serie = RandomNumberGenerator.GetBytes(16);
        serie[0] &= 0x7F;
        using var assinado = pedido.Create(ca, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1), serie);
        return assinado.CopyWithPrivateKey(chaveHosts);
    });
}
