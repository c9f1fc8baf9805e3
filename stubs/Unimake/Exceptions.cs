// Stand-in for Unimake.Exceptions (Unimake.DFe): the two exceptions the program catches.
using System;

namespace Unimake.Exceptions
{
    /// <summary>The XML does not follow its layout (a required element is missing or a value is out of its pattern).</summary>
    public class ValidarXMLException : Exception
    {
        public ValidarXMLException(string message) : base(message) { }
    }

    /// <summary>The digital certificate could not be found or used.</summary>
    public class CertificadoDigitalException : Exception
    {
        public CertificadoDigitalException(string message) : base(message) { }
        public CertificadoDigitalException(string message, Exception innerException) : base(message, innerException) { }
    }
}
