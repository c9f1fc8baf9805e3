// Stands in for Microsoft SQL Server: the T-SQL built-in functions, the CI_AI collation and LIKE, as SQLite functions.
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class Functions
{
    // ---- collation: case- and accent-insensitive, trailing spaces ignored ----
    static readonly char[] FoldMap = BuildFold();
    static char[] BuildFold()
    {
        var m = new char[0x250];
        for (int i = 0; i < m.Length; i++) m[i] = char.ToUpperInvariant((char)i);
        void Set(string chars, char to) { foreach (var c in chars) m[c] = to; }
        Set("ÀÁÂÃÄÅàáâãäåĀāĂăĄą", 'A'); Set("ÇçĆćĈĉĊċČč", 'C'); Set("ÈÉÊËèéêëĒēĔĕĖėĘęĚě", 'E'); Set("ÌÍÎÏìíîïĨĩĪīĬĭĮįİı", 'I');
        Set("ÑñŃńŅņŇň", 'N'); Set("ÒÓÔÕÖØòóôõöøŌōŎŏŐő", 'O'); Set("ÙÚÛÜùúûüŨũŪūŬŭŮůŰűŲų", 'U'); Set("ÝýÿŶŷŸ", 'Y'); Set("ŠšŚśŞş", 'S'); Set("ŽžŹźŻż", 'Z');
        Set("ĜĝĞğĠġĢģ", 'G'); Set("ĹĺĻļĽľŁł", 'L'); Set("ŔŕŖŗŘř", 'R'); Set("ŢţŤť", 'T'); Set("Ðð", 'D');
        return m;
    }
    public static char Fold(char c) => c < FoldMap.Length ? FoldMap[c] : char.ToUpperInvariant(c);
    public static string Fold(string s)
    {
        var sb = new StringBuilder(s.Length);
        foreach (var c in s) sb.Append(Fold(c));
        return sb.ToString();
    }
    public static int Compare(string a, string b)
    {
        int la = a.Length, lb = b.Length;
        while (la > 0 && a[la - 1] == ' ') la--;
        while (lb > 0 && b[lb - 1] == ' ') lb--;
        int n = Math.Min(la, lb);
        for (int i = 0; i < n; i++)
        {
            char x = Fold(a[i]), y = Fold(b[i]);
            if (x != y) return x < y ? -1 : 1;
        }
        return la.CompareTo(lb);
    }

    // ---- LIKE with [] classes, case and accent insensitive ----
    static readonly ConcurrentDictionary<string, Regex> LikeCache = new();
    public static bool Like(string value, string pattern, char? escape)
    {
        var key = pattern + "\u0001" + escape;
        var re = LikeCache.GetOrAdd(key, _ =>
        {
            if (LikeCache.Count > 5000) LikeCache.Clear();
            var sb = new StringBuilder("^");
            var p = Fold(pattern);
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (escape.HasValue && c == Fold(escape.Value) && i + 1 < p.Length) { sb.Append(Regex.Escape(p[++i].ToString())); continue; }
                if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[')
                {
                    int j = p.IndexOf(']', i + 1);
                    if (j < 0) { sb.Append("\\["); continue; }
                    var cls = p.Substring(i + 1, j - i - 1);
                    bool neg = cls.StartsWith("^");
                    if (neg) cls = cls[1..];
                    sb.Append('[').Append(neg ? "^" : "");
                    foreach (var ch in cls) sb.Append(ch == '-' ? "-" : Regex.Escape(ch.ToString()).Replace("]", "\\]"));
                    sb.Append(']');
                    i = j;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            sb.Append("$");
            return new Regex(sb.ToString(), RegexOptions.Singleline | RegexOptions.CultureInvariant);
        });
        return re.IsMatch(Fold(value).TrimEnd(' ') is var v && pattern.EndsWith(" ") ? Fold(value) : v);
    }

    static string Str(object o) => o switch { null or DBNull => null, string s => s, byte[] b => Conv.Ansi.GetString(b), _ => Conv.ToText(o, null, null) };
    static object Nz(object o) => o is DBNull ? null : o;

    public static string Part(string p) => p.ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month", "dy" or "y" or "dayofyear" => "dayofyear",
        "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week", "dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", "mcs" or "microsecond" => "microsecond", "ns" or "nanosecond" => "nanosecond",
        "iso_week" or "isowk" or "isoww" => "iso_week", "tz" or "tzoffset" => "tzoffset",
        _ => throw new TsqlException(155, $"'{p}' is not a recognized datepart option.")
    };

    public static DateTime DateAdd(string part, long n, DateTime d) => Part(part) switch
    {
        "year" => d.AddYears((int)n), "quarter" => d.AddMonths((int)n * 3), "month" => d.AddMonths((int)n),
        "dayofyear" or "day" or "weekday" => d.AddDays(n), "week" => d.AddDays(7 * n), "hour" => d.AddHours(n), "minute" => d.AddMinutes(n),
        "second" => d.AddSeconds(n), "millisecond" => d.AddMilliseconds(n), "microsecond" => d.AddTicks(n * 10), "nanosecond" => d.AddTicks(n / 100),
        _ => throw new TsqlException(9810, $"The datepart {part} is not supported by date function dateadd.")
    };

    public static long DateDiff(string part, DateTime a, DateTime b)
    {
        switch (Part(part))
        {
            case "year": return b.Year - a.Year;
            case "quarter": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
            case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
            case "day": case "dayofyear": case "weekday": return (long)(b.Date - a.Date).TotalDays;
            case "week": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
            case "hour": return (long)((Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour);
            case "minute": return (long)((Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute);
            case "second": return (long)((Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond);
            case "millisecond": return (long)((Trunc(b, TimeSpan.TicksPerMillisecond) - Trunc(a, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond);
            case "microsecond": return (b.Ticks - a.Ticks) / 10;
            case "nanosecond": return (b.Ticks - a.Ticks) * 100;
        }
        throw new TsqlException(9810, $"The datepart {part} is not supported by date function datediff.");
    }
    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    public static long DatePart(string part, DateTime d) => Part(part) switch
    {
        "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear, "day" => d.Day,
        "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "weekday" => (int)d.DayOfWeek + 1,
        "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond, "microsecond" => d.Ticks % 10_000_000 / 10,
        "nanosecond" => d.Ticks % 10_000_000 * 100, "iso_week" => System.Globalization.ISOWeek.GetWeekOfYear(d), _ => 0
    };

    // Portuguese (Brasil) language names, as the server's default language reports them.
    static readonly string[] Months = { "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho", "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" };
    static readonly string[] Days = { "domingo", "segunda-feira", "terça-feira", "quarta-feira", "quinta-feira", "sexta-feira", "sábado" };
    public static string DateName(string part, DateTime d) => Part(part) switch
    {
        "month" => Months[d.Month - 1], "weekday" => Days[(int)d.DayOfWeek], _ => DatePart(part, d).ToString()
    };

    public static object Add(object a, object b)
    {
        a = Nz(a); b = Nz(b);
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
        if (a is long la && b is long lb) return la + lb;
        if (a is not string && b is not string) return Conv.ToDouble(a) + Conv.ToDouble(b);
        // one side text, other a number: T-SQL converts the text to the number's type
        var s = (a as string) ?? (string)b; var n = a is string ? b : a;
        if (Conv.TryNumber(s, out var d) && s.Trim().Length > 0)
            return n is long ln && d == Math.Floor(d) && !s.Contains('.') ? ln + (long)d : Conv.ToDouble(n) + d;
        if (Conv.TryParseDate(s, null, out var dt) && s.Trim().Length > 0) return Conv.DateText(dt.AddDays(Conv.ToDouble(n)), K.DateTime);
        throw new TsqlException(245, $"Conversion failed when converting the varchar value '{s}' to data type int.");
    }

    static readonly ConcurrentDictionary<string, SqlType> TypeCache = new(StringComparer.OrdinalIgnoreCase);
    public static SqlType T(string s) => s == null ? null : TypeCache.GetOrAdd(s, x => SqlType.Parse(x));

    // rowversion: 8 bytes, big-endian, rising across the server's life (started from the clock, so above any earlier run's values)
    static long rowVersion = DateTime.UtcNow.Ticks;
    static byte[] RowVersion()
    {
        var b = BitConverter.GetBytes(Interlocked.Increment(ref rowVersion));
        if (BitConverter.IsLittleEndian) Array.Reverse(b);
        return b;
    }

    public static void Register(SqliteConnection c)
    {
        c.CreateCollation("TSQL", (x, y) => Compare(x, y));
        c.CreateFunction("tsql_cv", (object t, object v, object style, object src) =>
            Conv.To(Nz(v), T(Str(t)), Nz(style) == null ? null : (int)Conv.ToDouble(style), T(Str(src))), isDeterministic: true);
        c.CreateFunction("tsql_trycv", (object t, object v, object style, object src) =>
        {
            try { return Conv.To(Nz(v), T(Str(t)), Nz(style) == null ? null : (int)Conv.ToDouble(style), T(Str(src))); }
            catch (TsqlException) { TsqlException.Last = null; return null; }
        }, isDeterministic: true);
        c.CreateFunction("tsql_typeprop", (object t, object p) => TypeProp(Str(t), Str(p)), isDeterministic: true);
        c.CreateFunction("tsql_stripschema", (object n) => Nz(n) == null ? null : Emitter.StripSchema(Str(n)), isDeterministic: true);
        c.CreateFunction("tsql_math", (object fn, object a, object b) => Math2(Str(fn), a, b), isDeterministic: true);
        c.CreateFunction("tsql_reverse", (object s) => Str(s) is string x ? new string(x.Reverse().ToArray()) : null, isDeterministic: true);
        c.CreateFunction("tsql_patindex", (object p, object s) =>
        {
            var pat = Str(p); var v = Str(s);
            if (pat == null || v == null) return (long?)null;
            // Stripping the % signs and trying every substring lets the pattern match anywhere in
            // the string, so PATINDEX('abc', 'xabc') gives 2 here, unlike SQL Server, where a
            // pattern with no leading and trailing % must match the whole string and that call
            // gives 0.
            var core = pat.Trim('%');
            for (int i = 0; i < v.Length; i++)
                for (int j = i; j <= v.Length; j++)
                    if (Like(v[i..j], core, null)) return i + 1;
            return 0;
        }, isDeterministic: true);
        // CHECKSUM here hashes with string.GetHashCode, which .NET randomizes per process, so the
        // same values give different checksums in each run, unlike SQL Server, where CHECKSUM of
        // the same input is stable across sessions.
        c.CreateFunction("tsql_checksum", (object[] a) => (long)string.Join("\u0001", a.Select(x => Fold(Str(Nz(x)) ?? ""))).GetHashCode(), isDeterministic: false);
        c.CreateFunction("tsql_concat_ws", (object[] a) => a.Length == 0 ? null : string.Join(Str(Nz(a[0])) ?? "", a.Skip(1).Select(x => Str(Nz(x))).Where(x => x != null)), isDeterministic: true);
        c.CreateFunction("tsql_add", (object a, object b) => Add(a, b), isDeterministic: true);
        c.CreateFunction("tsql_rowversion", () => RowVersion(), isDeterministic: false);
        c.CreateFunction("like", (object p, object v) => Nz(p) == null || Nz(v) == null ? (bool?)null : Like(Str(v), Str(p), null), isDeterministic: true);
        c.CreateFunction("like", (object p, object v, object e) => Nz(p) == null || Nz(v) == null ? (bool?)null : Like(Str(v), Str(p), Str(e)?.FirstOrDefault()), isDeterministic: true);
        c.CreateFunction("upper", (object s) => Str(s)?.ToUpperInvariant(), isDeterministic: true);
        c.CreateFunction("lower", (object s) => Str(s)?.ToLowerInvariant(), isDeterministic: true);
        c.CreateFunction("tsql_dateadd", (string part, object n, object d, string type) =>
        {
            if (Nz(n) == null || Nz(d) == null) return null;
            var k = T(type)?.Kind ?? K.DateTime;
            return Conv.DateText(DateAdd(part, (long)Math.Truncate(Conv.ToDouble(n)), Conv.ToDate(d)), k is K.Date or K.Time ? k : K.DateTime);
        }, isDeterministic: true);
        c.CreateFunction("tsql_datediff", (string part, object a, object b) =>
            Nz(a) == null || Nz(b) == null ? (long?)null : DateDiff(part, Conv.ToDate(a), Conv.ToDate(b)), isDeterministic: true);
        c.CreateFunction("tsql_datepart", (string part, object d) => Nz(d) == null ? (long?)null : DatePart(part, Conv.ToDate(d)), isDeterministic: true);
        c.CreateFunction("tsql_datename", (string part, object d) => Nz(d) == null ? null : DateName(part, Conv.ToDate(d)), isDeterministic: true);
        c.CreateFunction("tsql_eomonth", (object d, object n) =>
        {
            if (Nz(d) == null) return null;
            var x = Conv.ToDate(d).AddMonths(Nz(n) == null ? 0 : (int)Conv.ToDouble(n));
            return Conv.DateText(new DateTime(x.Year, x.Month, DateTime.DaysInMonth(x.Year, x.Month)), K.Date);
        }, isDeterministic: true);
        c.CreateFunction("tsql_datefromparts", (object y, object m, object d) =>
            Nz(y) == null || Nz(m) == null || Nz(d) == null ? null : Conv.DateText(new DateTime((int)Conv.ToDouble(y), (int)Conv.ToDouble(m), (int)Conv.ToDouble(d)), K.Date), isDeterministic: true);
        c.CreateFunction("tsql_replace", (object s, object f, object r) =>
        {
            var a = Str(s); var b = Str(f); var x = Str(r);
            if (a == null || b == null || x == null) return null;
            // Matching here ignores case but not accents, unlike SQL Server, where REPLACE follows
            // the input's collation, so under a CI_AI collation 'é' would also match 'e'.
            return b.Length == 0 ? a : Regex.Replace(a, Regex.Escape(b), x.Replace("$", "$$"), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }, isDeterministic: true);
        c.CreateFunction("tsql_charindex", (object f, object s, object start) =>
        {
            var a = Str(f); var b = Str(s);
            if (a == null || b == null) return (long?)null;
            int st = Nz(start) == null ? 0 : Math.Max(0, (int)Conv.ToDouble(start) - 1);
            if (st > b.Length) return 0;
            return Fold(b).IndexOf(Fold(a), st, StringComparison.Ordinal) + 1;
        }, isDeterministic: true);
        c.CreateFunction("tsql_round", (object v, object n, object f) =>
        {
            if (Nz(v) == null || Nz(n) == null) return null;
            int d = (int)Conv.ToDouble(n); bool trunc = Nz(f) != null && Conv.ToDouble(f) != 0;
            if (v is long l && d >= 0) return (object)l;
            double x = Conv.ToDouble(v), p = Math.Pow(10, d);
            double r = trunc ? Math.Truncate(x * p) / p : d >= 0 ? Math.Round(x, Math.Min(d, 15), MidpointRounding.AwayFromZero) : Math.Round(x * p, MidpointRounding.AwayFromZero) / p;
            return v is long ? (object)(long)r : r;
        }, isDeterministic: true);
        c.CreateFunction("tsql_right", (object s, object n) =>
        {
            var a = Str(s); if (a == null || Nz(n) == null) return null;
            int k = Math.Max(0, (int)Conv.ToDouble(n));
            return k >= a.Length ? a : a[^k..];
        }, isDeterministic: true);
        c.CreateFunction("tsql_left", (object s, object n) =>
        {
            var a = Str(s); if (a == null || Nz(n) == null) return null;
            int k = Math.Max(0, (int)Conv.ToDouble(n));
            return k >= a.Length ? a : a[..k];
        }, isDeterministic: true);
        c.CreateFunction("tsql_replicate", (object s, object n) =>
        {
            var a = Str(s); if (a == null || Nz(n) == null) return null;
            return string.Concat(Enumerable.Repeat(a, Math.Max(0, (int)Conv.ToDouble(n))));
        }, isDeterministic: true);
        c.CreateFunction("tsql_stuff", (object s, object st, object len, object r) =>
        {
            var a = Str(s); if (a == null || Nz(st) == null || Nz(len) == null) return null;
            int i = (int)Conv.ToDouble(st) - 1, l = (int)Conv.ToDouble(len);
            // A start one past the end is allowed here, so STUFF('abc', 4, 0, 'x') gives 'abcx',
            // unlike SQL Server, which returns NULL when the start is greater than the string's
            // length.
            if (i < 0 || i > a.Length || l < 0) return null;
            return a[..i] + (Str(r) ?? "") + a[Math.Min(a.Length, i + l)..];
        }, isDeterministic: true);
        c.CreateFunction("tsql_concat", (object[] args) => string.Concat(args.Select(a => Str(Nz(a)) ?? "")), isDeterministic: true);
        c.CreateFunction("tsql_isnumeric", (object v) => Nz(v) switch
        {
            null => 0L, long or double => 1L, string s => s.Trim().Length > 0 && double.TryParse(s.Trim().TrimStart('$'), System.Globalization.NumberStyles.Any, Conv.Inv, out _) ? 1L : 0L, _ => 0L
        }, isDeterministic: true);
        c.CreateFunction("tsql_isdate", (object v) => Nz(v) is string s && s.Trim().Length > 0 && Conv.TryParseDate(s, null, out _) ? 1L : 0L, isDeterministic: true);
        c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString("D").ToUpperInvariant());
        c.CreateFunction("tsql_objid", (object n) => Nz(n) == null ? (long?)null : ObjectId(Str(n)), isDeterministic: true);
        c.CreateFunction("tsql_getdate", () => Conv.DateText(DateTime.Now, K.DateTime));
        c.CreateFunction("tsql_getutcdate", () => Conv.DateText(DateTime.UtcNow, K.DateTime));
        c.CreateFunction("tsql_space", (object n) => Nz(n) == null ? null : new string(' ', Math.Max(0, (int)Conv.ToDouble(n))), isDeterministic: true);
        c.CreateFunction("tsql_str", (object v, object len, object dec) =>
        {
            if (Nz(v) == null) return null;
            int l = Nz(len) == null ? 10 : (int)Conv.ToDouble(len), d = Nz(dec) == null ? 0 : (int)Conv.ToDouble(dec);
            var s = Conv.FormatDecimal(Conv.ToDouble(v), d);
            return s.Length > l ? new string('*', l) : s.PadLeft(l);
        }, isDeterministic: true);
        c.CreateFunction("tsql_format", (object v, object f) =>
        {
            if (Nz(v) == null || Nz(f) == null) return null;
            var fmt = Str(f); var ci = PtBr;
            if (v is string s && Conv.TryParseDate(s, null, out var d) && !Conv.TryNumber(s, out _)) return d.ToString(fmt, ci);
            return Conv.ToDouble(v).ToString(fmt, ci);
        }, isDeterministic: true);
    }

    static readonly System.Globalization.NumberFormatInfo PtNum = new() { NumberDecimalSeparator = ",", NumberGroupSeparator = ".", CurrencyDecimalSeparator = ",", CurrencyGroupSeparator = ".", CurrencySymbol = "R$", PercentDecimalSeparator = ",", PercentGroupSeparator = "." };
    static readonly System.Globalization.CultureInfo PtBr = MakePtBr();
    static System.Globalization.CultureInfo MakePtBr()
    {
        var c = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.InvariantCulture.Clone();
        c.NumberFormat = PtNum;
        c.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy"; c.DateTimeFormat.LongTimePattern = "HH:mm:ss"; c.DateTimeFormat.ShortTimePattern = "HH:mm";
        return c;
    }

    static object Math2(string fn, object a, object b)
    {
        if (fn != "PI" && Nz(a) == null) return null;
        double x = fn == "PI" ? 0 : Conv.ToDouble(a);
        double r = fn switch
        {
            "CEILING" => Math.Ceiling(x), "FLOOR" => Math.Floor(x), "SQRT" => Math.Sqrt(x), "POWER" => Math.Pow(x, Conv.ToDouble(b)), "EXP" => Math.Exp(x),
            "LOG" => Nz(b) == null ? Math.Log(x) : Math.Log(x, Conv.ToDouble(b)), "LOG10" => Math.Log10(x), "SIGN" => Math.Sign(x), "PI" => Math.PI, _ => x
        };
        return a is long && fn is "CEILING" or "FLOOR" or "SIGN" or "POWER" ? (object)(long)r : r;
    }

    static object TypeProp(string type, string prop)
    {
        var t = T(type) ?? (type != null && type.StartsWith("INTEGER", StringComparison.OrdinalIgnoreCase) ? SqlType.Int : null);
        if (t == null) return null;
        return prop switch
        {
            "id" => (long)t.SystemTypeId, "len" => (long)t.MaxLength, "prec" => (long)t.NumericPrecision, "scale" => (long)(t.Kind == K.Decimal || t.IsDate ? t.Scale : t.Kind is K.Money or K.SmallMoney ? 4 : 0),
            "name" => t.Name, "chars" => t.IsString || t.IsBinary ? (object)(long)t.Len : null,
            "nprec" => t.IsNumeric ? (object)(long)t.NumericPrecision : null, "nscale" => t.IsNumeric ? (object)(long)(t.Kind == K.Decimal ? t.Scale : t.Kind is K.Money ? 4 : 0) : null,
            _ => null
        };
    }

    /// <summary>Stable positive object id for a table or index name (case-insensitive).</summary>
    public static long ObjectId(string name)
    {
        // The id is a hash of the upper-cased name, so the same name always gets the same id and
        // two different names can share one, unlike SQL Server, which assigns object ids from its
        // catalog when an object is created and gives a re-created object a new id.
        uint h = 2166136261;
        foreach (var ch in name.ToUpperInvariant()) { h ^= ch; h *= 16777619; }
        return (h & 0x3FFFFFFF) + 1000;
    }
}
