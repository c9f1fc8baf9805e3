// Stand-in for the service base of Unimake.Business.DFe.Servicos (Unimake.DFe): a service is built from its
// request and a Configuracao (the request is serialised, and signed when the configuration carries a
// certificate), and Executar() sends it; here the answer comes from Transport.Sefaz (no network).
using System;
using System.Xml;
using Unimake.Business.DFe.Security;
using Unimake.Business.DFe.Validator;
using Unimake.Exceptions;

namespace Unimake.Business.DFe.Servicos
{
    public abstract class ServicoBase : IDisposable
    {
        protected ServicoBase(Configuracao configuracao)
        {
            Configuracoes = configuracao ?? throw new ArgumentNullException(nameof(configuracao));
        }

        internal Configuracao Configuracoes { get; }

        /// <summary>The request as it is sent (signed when there is a certificate).</summary>
        public XmlDocument ConteudoXMLAssinado { get; protected set; }

        /// <summary>The answer of the service as text.</summary>
        public string RetornoWSString { get; protected set; }

        public abstract void Executar();

        public void Dispose() { }

        /// <summary>Keeps the request, names its schema in the configuration and signs each tagAssinatura over its tagId.</summary>
        internal void Preparar(XmlDocument xml, string schema, string ns, string tagAssinatura = null, string tagId = null)
        {
            Configuracoes.SchemaArquivo = schema;
            Configuracoes.TargetNS = ns;
            if (tagAssinatura != null) AssinaturaDigital.Assinar(xml, tagAssinatura, tagId, ns, Configuracoes.CertificadoDigital);
            ConteudoXMLAssinado = xml;
        }

        /// <summary>The library checks the layout before sending: faults throw ValidarXMLException.</summary>
        internal void ValidarLeiaute()
        {
            var erros = Leiaute.Verificar(ConteudoXMLAssinado);
            if (erros.Count > 0) throw new ValidarXMLException("O XML não está de acordo com o leiaute (" + Configuracoes.SchemaArquivo + "):\r\n" + string.Join("\r\n", erros));
        }
    }
}
