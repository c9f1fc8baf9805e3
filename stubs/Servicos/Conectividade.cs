// Stands in for the hosts the program reaches only to learn whether it is online: the tax authority's
// portal (www.nfe.fazenda.gov.br, DocumentosEletronicos.VerificarConexaoRobustaAsync) and Google
// (www.google.com.br, EmissaoNFE.IsConnected).
namespace ServicosStandIn;

public class Conectividade : IServico
{
    public string[] Hosts => ["www.nfe.fazenda.gov.br", "www.google.com.br"];

    public Resposta Responder(Requisicao r) =>
        r.Caminho == "/" && r.Metodo is "GET" or "HEAD"
            ? Resposta.Texto(200, "<html><body>" + r.Host + "</body></html>", "text/html; charset=utf-8")
            : Resposta.Texto(404, "não encontrado: " + r.Caminho);
}
