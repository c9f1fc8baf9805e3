// Stand-in for the XML signing of Unimake.Business.DFe.Security (Unimake.DFe): enveloped XML-DSig as the
// published NF-e layout requires it (RSA-SHA1, SHA-1 digest, C14N, reference to the Id of the signed group,
// the X509 certificate in KeyInfo), made with System.Security.Cryptography.Xml.SignedXml.
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Unimake.Business.DFe.Security
{
    internal static class AssinaturaDigital
    {
        internal const string DS = "http://www.w3.org/2000/09/xmldsig#";

        /// <summary>Signs every element tagAssinatura of the document: the Signature goes last in it and references its child tagId.</summary>
        internal static void Assinar(XmlDocument doc, string tagAssinatura, string tagId, string ns, X509Certificate2 certificado)
        {
            if (certificado == null) return;
            foreach (var pai in doc.GetElementsByTagName(tagAssinatura, ns).Cast<XmlElement>().ToList())
            {
                foreach (var antiga in pai.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Signature" && e.NamespaceURI == DS).ToList())
                    pai.RemoveChild(antiga);
                var alvo = pai.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == tagId);
                var assinado = new SignedXml(doc) { SigningKey = certificado.GetRSAPrivateKey() };
                assinado.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
                assinado.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
                var referencia = new Reference("#" + alvo.GetAttribute("Id")) { DigestMethod = SignedXml.XmlDsigSHA1Url };
                referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                referencia.AddTransform(new XmlDsigC14NTransform());
                assinado.AddReference(referencia);
                var info = new KeyInfo();
                info.AddClause(new KeyInfoX509Data(certificado));
                assinado.KeyInfo = info;
                assinado.ComputeSignature();
                pai.AppendChild(doc.ImportNode(assinado.GetXml(), true));
            }
        }

        /// <summary>True when the element carries a Signature that matches its content and the certificate in it.</summary>
        internal static bool Confere(string xmlAssinado)
        {
            var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.LoadXml(xmlAssinado);
            var assinatura = doc.GetElementsByTagName("Signature", DS).OfType<XmlElement>().FirstOrDefault();
            if (assinatura == null) return false;
            var conferido = new SignedXml(doc);
            conferido.LoadXml(assinatura);
            try { return conferido.CheckSignature(); }
            catch (System.Security.Cryptography.CryptographicException) { return false; }
        }

        /// <summary>The DigestValue of the signature's reference (the digVal of the protocol).</summary>
        internal static string DigestValue(string xmlAssinado)
        {
            var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.LoadXml(xmlAssinado);
            return doc.GetElementsByTagName("DigestValue", DS).OfType<XmlElement>().FirstOrDefault()?.InnerText.Trim();
        }
    }
}
