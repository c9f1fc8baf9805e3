// Stand-in for the XML base of Unimake.Business.DFe.Xml (Unimake.DFe): GerarXML() serialises a layout
// object with System.Xml.Serialization, and F formats the values as the published layout writes them
// (values with 2 decimals, rates with 2 to 4, quantities with 4, date-times with their UTC offset).
using System;
using System.Globalization;
using System.Xml;
using Unimake.Business.DFe.Utility;

namespace Unimake.Business.DFe.Xml
{
    public abstract class XMLBase
    {
        /// <summary>Serialises this object to the layout's XML.</summary>
        public virtual XmlDocument GerarXML() => XMLUtility.Serializar(this);
    }

    internal static class NS
    {
        public const string NFe = "http://www.portalfiscal.inf.br/nfe";
        public const string MDFe = "http://www.portalfiscal.inf.br/mdfe";
        public const string NFSe = "http://www.sped.fazenda.gov.br/nfse";
        public const string DS = "http://www.w3.org/2000/09/xmldsig#";
    }

    /// <summary>Formatting of the layout's values (invariant culture, '.' as decimal point).</summary>
    internal static class F
    {
        static readonly CultureInfo C = CultureInfo.InvariantCulture;
        /// <summary>Value, 2 decimals.</summary>
        public static string V(double v) => Math.Round(v, 2, MidpointRounding.AwayFromZero).ToString("0.00", C);
        public static string V(decimal v) => Math.Round(v, 2, MidpointRounding.AwayFromZero).ToString("0.00", C);
        /// <summary>Optional value: left out when zero.</summary>
        public static string Vo(double v) => v == 0 ? null : V(v);
        /// <summary>Rate, 2 to 4 decimals.</summary>
        public static string P(double v) => Math.Round(v, 4, MidpointRounding.AwayFromZero).ToString("0.00##", C);
        public static string Po(double v) => v == 0 ? null : P(v);
        /// <summary>Quantity, 4 decimals.</summary>
        public static string Q(decimal v) => Math.Round(v, 4, MidpointRounding.AwayFromZero).ToString("0.0000", C);
        public static string Q(double v) => Q((decimal)v);
        public static string Qo(decimal v) => v == 0 ? null : Q(v);
        public static string Qo(double v) => v == 0 ? null : Q(v);
        /// <summary>Unit value, 2 to 10 decimals.</summary>
        public static string U(decimal v) => Math.Round(v, 10, MidpointRounding.AwayFromZero).ToString("0.00########", C);
        public static double D(string s) => string.IsNullOrWhiteSpace(s) ? 0 : double.Parse(s, NumberStyles.Float, C);
        public static decimal M(string s) => string.IsNullOrWhiteSpace(s) ? 0 : decimal.Parse(s, NumberStyles.Float, C);
        public static int I(string s) => string.IsNullOrWhiteSpace(s) ? 0 : int.Parse(s, C);
        public static string Io(int v) => v == 0 ? null : v.ToString(C);
        /// <summary>Two-digit code (tPag, tBand…).</summary>
        public static string D2(int v) => v.ToString("00", C);
        /// <summary>Date-time with offset, e.g. 2024-05-10T14:30:00-03:00.</summary>
        public static string DH(DateTimeOffset? d) => d?.ToString("yyyy-MM-dd'T'HH:mm:sszzz", C);
        public static DateTimeOffset? DH(string s) => string.IsNullOrWhiteSpace(s) ? (DateTimeOffset?)null : DateTimeOffset.Parse(s, C);
        public static DateTimeOffset? DH(DateTime d) => d == default ? (DateTimeOffset?)null : new DateTimeOffset(d);
        public static DateTime DT(DateTimeOffset? d) => d?.DateTime ?? default;
    }
}
