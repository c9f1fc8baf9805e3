// Stands in for the outside web services: one class a service, found by the stand-in at its start.
namespace ServicosStandIn;

/// <summary>
/// One outside service. Each class that implements it (in its own file) is created once at start and
/// receives the requests for its hosts (CONNECT host:443 from the program's HTTPS calls, or http://host/
/// through the proxy) and for its path prefixes on the stand-in itself (http://127.0.0.1:port/prefix…,
/// for URLs the program takes from settings).
/// </summary>
public interface IServico
{
    /// <summary>Host names served, e.g. "www.nfe.fazenda.gov.br".</summary>
    string[] Hosts => [];

    /// <summary>Path prefixes served on the stand-in itself, e.g. "/ia/".</summary>
    string[] Prefixos => [];

    /// <summary>Asks the client for its certificate in the TLS handshake (mutual TLS); Requisicao.CertificadoCliente holds it.</summary>
    bool PedeCertificadoCliente => false;

    Resposta Responder(Requisicao requisicao);
}
