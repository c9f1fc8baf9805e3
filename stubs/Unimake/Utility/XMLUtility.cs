// Stand-in for Unimake.Business.DFe.Utility.XMLUtility (Unimake.DFe): reads a layout object back from
// its XML (System.Xml.Serialization over the same classes that GerarXML writes).
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Unimake.Business.DFe.Utility
{
    public static class XMLUtility
    {
        public static T Deserializar<T>(string xml) where T : new()
        {
            var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.LoadXml(xml);
            return Deserializar<T>(doc);
        }

        /// <summary>The document may hold the object's element as its root or anywhere below it (an NFe inside an nfeProc).</summary>
        public static T Deserializar<T>(XmlDocument doc) where T : new()
        {
            var raiz = Raiz(typeof(T));
            XmlElement elemento = doc.DocumentElement;
            if (elemento.LocalName != raiz.ElementName)
                elemento = doc.GetElementsByTagName(raiz.ElementName, raiz.Namespace).Cast<XmlElement>().FirstOrDefault()
                    ?? throw new InvalidOperationException("O XML não contém o elemento " + raiz.ElementName + ".");
            using (var leitor = new XmlNodeReader(elemento))
                return (T)new XmlSerializer(typeof(T), raiz.Namespace).Deserialize(leitor);
        }

        internal static XmlDocument Serializar(object objeto)
        {
            var raiz = Raiz(objeto.GetType());
            var ns = new XmlSerializerNamespaces();
            ns.Add("", raiz.Namespace);
            var texto = new StringBuilder();
            using (var escritor = XmlWriter.Create(texto, new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = Encoding.UTF8 }))
                new XmlSerializer(objeto.GetType(), raiz.Namespace).Serialize(escritor, objeto, ns);
            var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.LoadXml(texto.ToString());
            return doc;
        }

        static XmlRootAttribute Raiz(Type tipo) =>
            (XmlRootAttribute)Attribute.GetCustomAttribute(tipo, typeof(XmlRootAttribute))
            ?? throw new InvalidOperationException(tipo.Name + " não é a raiz de um XML do leiaute.");
    }
}
