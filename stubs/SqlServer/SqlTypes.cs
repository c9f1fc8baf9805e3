// Stands in for Microsoft SQL Server: T-SQL data types, their storage form in SQLite and the conversions between them.
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// T-SQL type names and stored values are modelled for a SQLite-backed imitation of SQL Server.
/// SqlType parses a type name into a kind with length, precision and scale, picks the
/// higher-precedence type when two meet, and reports catalog figures such as max_length and
/// system_type_id. Conv moves values between the SQLite storage forms (long, double, string, byte[]
/// and null) and T-SQL types through To, ToText and ToDate. Date strings are tried in day-first
/// order after ISO forms. Failed conversions raise TsqlException carrying SQL Server error numbers.
/// </summary>
enum K { Unknown, Bit, TinyInt, SmallInt, Int, BigInt, Decimal, Money, SmallMoney, Float, Real, DateTime, SmallDateTime, Date, DateTime2, Time, DateTimeOffset, Char, VarChar, NChar, NVarChar, Text, NText, Binary, VarBinary, Image, Guid, Variant }

/// <summary>A T-SQL type: kind plus length (chars or bytes, -1 = max), precision and scale.</summary>
sealed class SqlType
{
    public K Kind; public int Len; public int Prec; public int Scale;
    public SqlType(K k, int len = 0, int prec = 0, int scale = 0) { Kind = k; Len = len; Prec = prec; Scale = scale; }

    public static readonly SqlType Int = new(K.Int), BigInt = new(K.BigInt), Bit = new(K.Bit), Float = new(K.Float),
        DateTime = new(K.DateTime), Date = new(K.Date), DateTime2 = new(K.DateTime2, 0, 0, 7), NVarChar = new(K.NVarChar, 4000),
        VarChar = new(K.VarChar, 8000), NVarCharMax = new(K.NVarChar, -1), VarBinary = new(K.VarBinary, 8000), Guid = new(K.Guid),
        Money = new(K.Money), Ident = new(K.Decimal, 0, 38, 0);

    public bool IsString => Kind is K.Char or K.VarChar or K.NChar or K.NVarChar or K.Text or K.NText;
    public bool IsBinary => Kind is K.Binary or K.VarBinary or K.Image;
    public bool IsInteger => Kind is K.Bit or K.TinyInt or K.SmallInt or K.Int or K.BigInt;
    public bool IsNumeric => IsInteger || Kind is K.Decimal or K.Money or K.SmallMoney or K.Float or K.Real;
    public bool IsDate => Kind is K.DateTime or K.SmallDateTime or K.Date or K.DateTime2 or K.Time or K.DateTimeOffset;
    public bool IsExactDecimal => Kind is K.Decimal or K.Money or K.SmallMoney;

    static readonly K[] Order = { K.Unknown, K.Binary, K.VarBinary, K.Char, K.VarChar, K.NChar, K.NVarChar, K.Guid, K.Image, K.Text, K.NText, K.Bit, K.TinyInt, K.SmallInt, K.Int, K.BigInt, K.SmallMoney, K.Money, K.Decimal, K.Real, K.Float, K.Time, K.Date, K.SmallDateTime, K.DateTime, K.DateTime2, K.DateTimeOffset, K.Variant };
    public int Precedence => Array.IndexOf(Order, Kind);

    /// <summary>The type of higher precedence (T-SQL implicit conversion rules); null when both unknown.</summary>
    public static SqlType Max(SqlType a, SqlType b)
    {
        if (a == null) return b; if (b == null) return a;
        if (a.IsString && b.IsString)
        {
            var k = (a.Kind is K.NVarChar or K.NChar or K.NText || b.Kind is K.NVarChar or K.NChar or K.NText) ? K.NVarChar : K.VarChar;
            int len = a.Len < 0 || b.Len < 0 ? -1 : Math.Max(a.Len, b.Len);
            return new SqlType(k, len);
        }
        if (a.Kind == K.Decimal && b.Kind == K.Decimal)
        {
            int s = Math.Max(a.Scale, b.Scale), ip = Math.Max(a.Prec - a.Scale, b.Prec - b.Scale);
            return new SqlType(K.Decimal, 0, Math.Min(38, ip + s), s);
        }
        var r = a.Precedence >= b.Precedence ? a : b;
        if (r.Kind == K.Decimal && (a.IsInteger || b.IsInteger)) return new SqlType(K.Decimal, 0, Math.Max(r.Prec, Math.Min(38, r.Scale + 10)), r.Scale);
        return r;
    }

    public static SqlType Parse(string text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        text = text.Trim().Trim('[', ']'); string name = text; var args = new List<string>();
        int p = text.IndexOf('(');
        if (p >= 0) { name = text[..p].Trim(); args.AddRange(text[(p + 1)..].TrimEnd(')').Split(',').Select(a => a.Trim())); }
        name = name.Trim('[', ']').ToLowerInvariant();
        if (name.StartsWith("integer")) name = "int";
        int A(int i, int def) => i < args.Count ? (args[i].Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.TryParse(args[i], out var v) ? v : def) : def;
        return name switch
        {
            "int" => new SqlType(K.Int), "bigint" => new SqlType(K.BigInt), "smallint" => new SqlType(K.SmallInt), "tinyint" => new SqlType(K.TinyInt),
            "bit" => new SqlType(K.Bit), "decimal" or "numeric" => new SqlType(K.Decimal, 0, A(0, 18), A(1, 0)),
            "money" => new SqlType(K.Money, 0, 19, 4), "smallmoney" => new SqlType(K.SmallMoney, 0, 10, 4),
            "float" => A(0, 53) <= 24 ? new SqlType(K.Real) : new SqlType(K.Float), "real" => new SqlType(K.Real), "double" => new SqlType(K.Float),
            "datetime" => new SqlType(K.DateTime), "smalldatetime" => new SqlType(K.SmallDateTime), "date" => new SqlType(K.Date),
            "datetime2" => new SqlType(K.DateTime2, 0, 0, A(0, 7)), "time" => new SqlType(K.Time, 0, 0, A(0, 7)),
            "datetimeoffset" => new SqlType(K.DateTimeOffset, 0, 0, A(0, 7)),
            "char" => new SqlType(K.Char, A(0, 1)), "varchar" => new SqlType(K.VarChar, A(0, 1)), "nchar" => new SqlType(K.NChar, A(0, 1)),
            "nvarchar" => new SqlType(K.NVarChar, A(0, 1)), "sysname" => new SqlType(K.NVarChar, 128),
            "text" => new SqlType(K.Text, -1), "ntext" => new SqlType(K.NText, -1), "xml" => new SqlType(K.NVarChar, -1),
            "binary" => new SqlType(K.Binary, A(0, 1)), "varbinary" => new SqlType(K.VarBinary, A(0, 1)), "image" => new SqlType(K.Image, -1),
            "timestamp" or "rowversion" => new SqlType(K.Binary, 8),
            "uniqueidentifier" => new SqlType(K.Guid), "sql_variant" => new SqlType(K.Variant),
            _ => null
        };
    }

    public override string ToString() => Kind switch
    {
        K.Decimal => $"decimal({Prec},{Scale})", K.DateTime2 => $"datetime2({Scale})", K.Time => $"time({Scale})", K.DateTimeOffset => $"datetimeoffset({Scale})",
        K.Char or K.VarChar or K.NChar or K.NVarChar or K.Binary or K.VarBinary => $"{Name}({(Len < 0 ? "max" : Len.ToString())})",
        _ => Name
    };
    public string Name => Kind switch { K.Guid => "uniqueidentifier", K.Variant => "sql_variant", _ => Kind.ToString().ToLowerInvariant() };

    /// <summary>Bytes as SQL Server reports them in sys.columns.max_length / COL_LENGTH.</summary>
    public int MaxLength => Kind switch
    {
        K.Bit or K.TinyInt => 1, K.SmallInt => 2, K.Int or K.Real or K.SmallMoney or K.SmallDateTime => 4, K.BigInt or K.Float or K.Money or K.DateTime => 8,
        K.Decimal => Prec <= 9 ? 5 : Prec <= 19 ? 9 : Prec <= 28 ? 13 : 17, K.Date => 3, K.Time => 5, K.DateTime2 => 8, K.DateTimeOffset => 10, K.Guid => 16,
        K.NChar or K.NVarChar => Len < 0 ? -1 : Len * 2, K.Text or K.NText or K.Image => 16, _ => Len
    };
    public int SystemTypeId => Kind switch
    {
        K.Image => 34, K.Text => 35, K.Guid => 36, K.Date => 40, K.Time => 41, K.DateTime2 => 42, K.DateTimeOffset => 43, K.TinyInt => 48, K.SmallInt => 52, K.Int => 56,
        K.SmallDateTime => 58, K.Real => 59, K.Money => 60, K.DateTime => 61, K.Float => 62, K.Variant => 98, K.NText => 99, K.Bit => 104, K.Decimal => 106,
        K.SmallMoney => 122, K.BigInt => 127, K.VarBinary => 165, K.VarChar => 167, K.Binary => 173, K.Char => 175, K.NVarChar => 231, K.NChar => 239, _ => 231
    };
    public int NumericPrecision => Kind switch
    {
        K.TinyInt => 3, K.SmallInt => 5, K.Int => 10, K.BigInt => 19, K.Decimal => Prec, K.Money => 19, K.SmallMoney => 10, K.Float => 53, K.Real => 24, K.Bit => 1,
        K.DateTime => 23, K.SmallDateTime => 16, K.Date => 10, K.DateTime2 => 27, _ => 0
    };
}

/// <summary>T-SQL error raised while translating or running a statement.</summary>
sealed class TsqlException : Exception
{
    public int Number; public byte Class; public byte State;
    [ThreadStatic] public static TsqlException Last;
    public TsqlException(int number, string message, byte cls = 16, byte state = 1) : base(message) { Number = number; Class = cls; State = state; Last = this; }
}

/// <summary>Values as SQLite stores them: long, double, string (dates as ISO text, GUIDs upper case), byte[], null.</summary>
static class Conv
{
    public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static readonly DateTime Base1900 = new(1900, 1, 1);
    public static Encoding Ansi;
    static Conv()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        try { Ansi = Encoding.GetEncoding(1252); } catch { Ansi = Encoding.Latin1; }
    }

    public static bool IsNull(object v) => v == null || v is DBNull;

    /// <summary>
    /// Datetime keeps milliseconds as given, without SQL Server's rounding to 1/300-second steps.
    /// Time and datetime2 keep only three fractional digits, where SQL Server keeps up to seven.
    /// </summary>
    public static string DateText(DateTime d, K kind) => kind switch
    {
        K.Date => d.ToString("yyyy-MM-dd", Inv),
        K.Time => d.ToString("HH:mm:ss.fff", Inv),
        K.SmallDateTime => d.AddSeconds(d.Second >= 30 ? 60 - d.Second : -d.Second).AddMilliseconds(-d.Millisecond).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
        _ => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv)
    };

    static readonly string[] IsoFormats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
        "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFF", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "yyyy.MM.dd",
        "yyyy-MM-dd HH:mm:ss.FFFFFFFK", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-dd HH:mm:ss.FFFFFFF zzz" };
    static readonly string[] DmyFormats = { "d/M/yyyy", "d/M/yyyy H:mm:ss", "d/M/yyyy H:mm", "d/M/yyyy H:mm:ss.FFF", "d/M/yyyy H:mm:ss:FFF", "d-M-yyyy", "d-M-yyyy H:mm:ss",
        "d.M.yyyy", "d.M.yyyy H:mm:ss", "d/M/yy", "d/M/yyyy h:mm:ss tt", "d-M-yy", "d.M.yy" };
    static readonly string[] MdyFormats = { "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy H:mm", "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt", "M-d-yyyy", "M/d/yy", "M.d.yyyy" };
    static readonly string[] TimeFormats = { "H:mm:ss.FFFFFFF", "H:mm:ss", "H:mm", "H:mm:ss:FFF", "h:mm tt", "h:mm:ss tt", "h:mmtt" };
    static readonly string[] MonFormats = { "MMM d yyyy h:mmtt", "MMM d yyyy h:mm tt", "MMM d yyyy", "d MMM yyyy", "d MMM yyyy H:mm:ss", "d MMM yyyy H:mm:ss:fff", "MMM d yyyy H:mm:ss" };

    /// <summary>Parses a date/time string the way a pt-BR (dmy) SQL Server would accept it; ISO forms always work.</summary>
    public static bool TryParseDate(string s, int? style, out DateTime d)
    {
        s = s.Trim(); d = default;
        if (s.Length == 0) { d = Base1900; return true; }
        var st = DateTimeStyles.AllowWhiteSpaces;
        s = System.Text.RegularExpressions.Regex.Replace(s, @"\s+", " ");
        bool mdyFirst = style is 1 or 101 or 10 or 110 or 22;
        if (mdyFirst && DateTime.TryParseExact(s, MdyFormats, Inv, st, out d)) return true;
        if (DateTime.TryParseExact(s, IsoFormats, Inv, st, out d)) return true;
        if (DateTime.TryParseExact(s, DmyFormats, Inv, st, out d)) return true;
        if (DateTime.TryParseExact(s, MdyFormats, Inv, st, out d)) return true;
        if (DateTime.TryParseExact(s, TimeFormats, Inv, st, out d)) { d = Base1900.Add(d.TimeOfDay); return true; }
        if (DateTime.TryParseExact(s, MonFormats, Inv, st, out d)) return true;
        if (DateTimeOffset.TryParse(s, Inv, st, out var dto)) { d = dto.DateTime; return true; }
        return false;
    }

    public static DateTime ToDate(object v, int? style = null)
    {
        switch (v)
        {
            case DateTime dt: return dt;
            case long l: return Base1900.AddDays(l);
            case double f: return Base1900.AddDays(f);
            case string s:
                if (TryParseDate(s, style, out var d)) return d;
                throw new TsqlException(241, "Conversion failed when converting date and/or time from character string.");
            case byte[] b when b.Length == 8: return Base1900.AddDays(BitConverter.ToInt32(b.Reverse().Take(4).ToArray())).AddMilliseconds(BitConverter.ToUInt32(b.Skip(4).Reverse().ToArray()) / 0.3);
        }
        throw new TsqlException(529, "Explicit conversion to datetime is not allowed.");
    }

    public static bool TryNumber(string s, out double d)
    {
        s = s.Trim();
        if (s.Length == 0) { d = 0; return true; }
        if (s.StartsWith("$")) s = s[1..];
        if (double.TryParse(s, NumberStyles.Float, Inv, out d)) return true;
        if (s.Contains(',') && !s.Contains('.') && double.TryParse(s.Replace(',', '.'), NumberStyles.Float, Inv, out d)) return true;
        if (s.Contains(',') && s.Contains('.') && s.LastIndexOf(',') > s.LastIndexOf('.') && double.TryParse(s.Replace(".", "").Replace(',', '.'), NumberStyles.Float, Inv, out d)) return true;
        return false;
    }

    public static double ToDouble(object v, string target = "numeric")
    {
        switch (v)
        {
            case long l: return l;
            case double d: return d;
            case bool b: return b ? 1 : 0;
            case decimal m: return (double)m;
            case string s:
                var t = s.Trim();
                if (t.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
                if (t.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
                if (TryNumber(s, out var r)) return r;
                throw new TsqlException(target == "int" ? 245 : 8114, target == "int"
                    ? $"Conversion failed when converting the varchar value '{s}' to data type int."
                    : $"Error converting data type varchar to {target}.");
            case byte[] b: { long x = 0; foreach (var c in b.Take(8)) x = (x << 8) | c; return x; }
        }
        throw new TsqlException(8114, $"Error converting data type to {target}.");
    }

    public static string FormatDecimal(double v, int scale)
    {
        try { return Math.Round((decimal)v, Math.Min(scale, 28), MidpointRounding.AwayFromZero).ToString("F" + scale, Inv); }
        catch (OverflowException) { return v.ToString("F" + scale, Inv); }
    }

    static readonly string[] Mon = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

    public static string DateToString(DateTime d, int style, K src)
    {
        string t12 = d.ToString("h:mm", Inv) + (d.Hour < 12 ? "AM" : "PM");
        switch (style)
        {
            case 1: return d.ToString("MM/dd/yy", Inv); case 101: return d.ToString("MM/dd/yyyy", Inv);
            case 2: return d.ToString("yy.MM.dd", Inv); case 102: return d.ToString("yyyy.MM.dd", Inv);
            case 3: return d.ToString("dd/MM/yy", Inv); case 103: return d.ToString("dd/MM/yyyy", Inv);
            case 4: return d.ToString("dd.MM.yy", Inv); case 104: return d.ToString("dd.MM.yyyy", Inv);
            case 5: return d.ToString("dd-MM-yy", Inv); case 105: return d.ToString("dd-MM-yyyy", Inv);
            case 6: return d.ToString("dd ", Inv) + Mon[d.Month - 1] + d.ToString(" yy", Inv); case 106: return d.ToString("dd ", Inv) + Mon[d.Month - 1] + d.ToString(" yyyy", Inv);
            case 7: return Mon[d.Month - 1] + d.ToString(" dd, yy", Inv); case 107: return Mon[d.Month - 1] + d.ToString(" dd, yyyy", Inv);
            case 8: case 108: case 24: return d.ToString("HH:mm:ss", Inv);
            case 10: return d.ToString("MM-dd-yy", Inv); case 110: return d.ToString("MM-dd-yyyy", Inv);
            case 11: return d.ToString("yy/MM/dd", Inv); case 111: return d.ToString("yyyy/MM/dd", Inv);
            case 12: return d.ToString("yyMMdd", Inv); case 112: return d.ToString("yyyyMMdd", Inv);
            case 13: case 113: return d.ToString("dd ", Inv) + Mon[d.Month - 1] + d.ToString(" yyyy HH:mm:ss:fff", Inv);
            case 14: case 114: return d.ToString("HH:mm:ss:fff", Inv);
            case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
            case 21: case 121: case 25: return d.ToString(src == K.Date ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fff", Inv);
            case 23: return d.ToString("yyyy-MM-dd", Inv);
            case 126: case 127: return d.ToString(d.Millisecond == 0 ? "yyyy-MM-ddTHH:mm:ss" : "yyyy-MM-ddTHH:mm:ss.fff", Inv);
            case 9: case 109: return Mon[d.Month - 1] + " " + d.Day.ToString(Inv).PadLeft(2) + d.ToString(" yyyy h:mm:ss:fff", Inv) + (d.Hour < 12 ? "AM" : "PM");
            default:
                if (src == K.Date) return d.ToString("yyyy-MM-dd", Inv);
                if (src == K.Time) return d.ToString("HH:mm:ss.fffffff", Inv);
                if (src == K.DateTime2) return d.ToString("yyyy-MM-dd HH:mm:ss.fffffff", Inv);
                return Mon[d.Month - 1] + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.Year + " " + t12.PadLeft(7);
        }
    }

    /// <summary>Converts a stored value to text as SQL Server's CONVERT/implicit conversion would.</summary>
    public static string ToText(object v, SqlType src, int? style)
    {
        switch (v)
        {
            case null: case DBNull: return null;
            case string s:
                if (src != null && src.IsDate && TryParseDate(s, null, out var d)) return DateToString(d, style ?? 0, src.Kind);
                return s;
            case long l:
                if (src != null && src.Kind == K.Decimal && src.Scale > 0) return FormatDecimal(l, src.Scale);
                if (src != null && src.Kind is K.Money or K.SmallMoney) return style == 1 ? l.ToString("#,0.00", Inv) : FormatDecimal(l, style == 2 ? 4 : 2);
                if (src != null && src.IsDate) return DateToString(Base1900.AddDays(l), style ?? 0, src.Kind);
                return l.ToString(Inv);
            case double f:
                if (src != null && src.Kind == K.Decimal) return FormatDecimal(f, src.Scale);
                if (src != null && src.Kind is K.Money or K.SmallMoney) return style == 1 ? f.ToString("#,0.00", Inv) : FormatDecimal(f, style == 2 ? 4 : 2);
                if (src != null && src.Kind is K.Float or K.Real) return FloatText(f);
                if (Math.Abs(f) < 1e15 && f == Math.Floor(f) && src == null) return ((long)f).ToString(Inv);
                return f.ToString("0.###############", Inv);
            case byte[] b:
                if (style is 1 or 2) return (style == 1 ? "0x" : "") + Convert.ToHexString(b);
                return src?.Kind is K.NVarChar or K.NChar ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
        }
        return Convert.ToString(v, Inv);
    }

    static string FloatText(double f)
    {
        if (f == 0) return "0";
        double a = Math.Abs(f);
        if (a >= 1e6 || a < 1e-4) return f.ToString("0.#####e+0", Inv);
        return f.ToString("G6", Inv);
    }

    /// <summary>CONVERT/CAST/implicit conversion of a stored value to a T-SQL type; result in storage form.</summary>
    public static object To(object v, SqlType t, int? style = null, SqlType src = null)
    {
        if (IsNull(v) || t == null) return IsNull(v) ? null : v;
        switch (t.Kind)
        {
            case K.Char: case K.VarChar: case K.NChar: case K.NVarChar: case K.Text: case K.NText:
                {
                    var s = ToText(v, src, style);
                    if (t.Len > 0 && s.Length > t.Len) s = s[..t.Len];
                    if (t.Kind is K.Char or K.NChar && t.Len > 0 && s.Length < t.Len) s = s.PadRight(t.Len);
                    return s;
                }
            case K.Bit:
                if (v is string bs)
                {
                    var x = bs.Trim();
                    if (x.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                    if (x.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                }
                return ToDouble(v, "bit") != 0 ? 1L : 0L;
            case K.TinyInt: case K.SmallInt: case K.Int: case K.BigInt:
                {
                    if (v is long l) return l;
                    if (v is string s && src != null && src.IsDate) return (long)Math.Floor((ToDate(s) - Base1900).TotalDays);
                    var d = ToDouble(v, "int");
                    // A string with a point but a whole value, such as '1.0', gives 1 here. When
                    // src is not a string type, any fractional string is truncated. SQL Server
                    // rejects both when converting varchar to int.
                    if (v is string s2 && s2.Trim().Contains('.') && src?.IsString == true && Math.Floor(d) != d)
                        throw new TsqlException(245, $"Conversion failed when converting the varchar value '{s2}' to data type int.");
                    d = Math.Truncate(d);
                    // Only int is range-checked here. Tinyint, smallint and bigint targets accept
                    // any value, where SQL Server raises an arithmetic overflow error.
                    if (t.Kind == K.Int && (d > int.MaxValue || d < int.MinValue)) throw new TsqlException(8115, "Arithmetic overflow error converting expression to data type int.");
                    return (long)d;
                }
            case K.Decimal:
                {
                    var d = ToDouble(v, "numeric");
                    // Decimal is held as a double rounded to at most 15 places, and precision is
                    // never checked. Digits beyond what a double holds are lost and oversized
                    // values pass, where SQL Server keeps exact digits and raises arithmetic
                    // overflow.
                    d = Math.Round(d, Math.Min(t.Scale, 15), MidpointRounding.AwayFromZero);
                    if (t.Scale == 0 && Math.Abs(d) < 9e18) return (long)d;
                    return d;
                }
            case K.Money: case K.SmallMoney: return Math.Round(ToDouble(v, "money"), 4, MidpointRounding.AwayFromZero);
            // Real keeps full double precision here, while SQL Server narrows real to 4-byte
            // single precision.
            case K.Float: case K.Real: return ToDouble(v, "float");
            case K.DateTime: case K.SmallDateTime: case K.Date: case K.DateTime2: case K.Time: case K.DateTimeOffset:
                {
                    var d = ToDate(v, style);
                    // An offset given in the input is not carried over, and +00:00 is appended
                    // instead. SQL Server keeps the offset it was given.
                    if (t.Kind == K.DateTimeOffset) return d.ToString("yyyy-MM-dd HH:mm:ss.fffffff", Inv) + " +00:00";
                    return DateText(d, t.Kind);
                }
            case K.Guid:
                {
                    if (v is byte[] gb && gb.Length == 16) return new Guid(gb).ToString("D").ToUpperInvariant();
                    var s = ToText(v, src, null).Trim().Trim('{', '}');
                    if (System.Guid.TryParse(s, out var g)) return g.ToString("D").ToUpperInvariant();
                    throw new TsqlException(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
                }
            case K.Binary: case K.VarBinary: case K.Image:
                {
                    byte[] b = v switch
                    {
                        byte[] x => x,
                        string s when src?.Kind is K.VarChar or K.Char or K.Text => Ansi.GetBytes(s),
                        string s => Encoding.Unicode.GetBytes(s),
                        long l => t.Kind == K.Binary && t.Len == 8 || l > int.MaxValue || l < int.MinValue ? BitConverter.GetBytes(l).Reverse().ToArray() : BitConverter.GetBytes((int)l).Reverse().ToArray(),
                        _ => Encoding.Unicode.GetBytes(Convert.ToString(v, Inv))
                    };
                    if (t.Len > 0 && b.Length > t.Len) b = b[..t.Len];
                    return b;
                }
        }
        return v;
    }

    /// <summary>The T-SQL type a runtime value suggests when nothing else is known.</summary>
    public static SqlType TypeOfValue(object v) => v switch
    {
        long l => l is >= int.MinValue and <= int.MaxValue ? SqlType.Int : SqlType.BigInt,
        double => SqlType.Float, byte[] => SqlType.VarBinary, string => SqlType.NVarChar, _ => null
    };
}
