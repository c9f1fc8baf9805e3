// Stands in for Microsoft SQL Server: the TDS 7.4 protocol (PRELOGIN, LOGIN7, SQL batch, RPC, transaction manager, attention, MARS/SMUX).
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Builds a TDS token stream (tabular result message).</summary>
sealed class TokenWriter
{
    public const ushort Select = 0xC1, Insert = 0xC3, Delete = 0xC4, Update = 0xC5;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1 (code page 1252)
    readonly MemoryStream ms = new();
    readonly BinaryWriter w;
    public bool Rpc, HadError, InTransaction;
    (ushort st, ushort cmd, long count)? pending;

    public TokenWriter() { w = new BinaryWriter(ms, Encoding.Unicode); }
    public byte[] ToArray() => ms.ToArray();
    public int Length => (int)ms.Length;

    void BVarchar(BinaryWriter b, string s) { s ??= ""; b.Write((byte)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }
    void UsVarchar(BinaryWriter b, string s) { s ??= ""; b.Write((ushort)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }

    void Token(byte type, Action<BinaryWriter> body)
    {
        var m = new MemoryStream(); var b = new BinaryWriter(m);
        body(b);
        w.Write(type); w.Write((ushort)m.Length); w.Write(m.ToArray());
    }

    public void EnvChange(byte type, string nv, string ov) => Token(0xE3, b => { b.Write(type); BVarchar(b, nv); BVarchar(b, ov); });
    public void EnvChangeBytes(byte type, byte[] nv, byte[] ov) => Token(0xE3, b =>
    {
        b.Write(type); b.Write((byte)nv.Length); b.Write(nv); b.Write((byte)ov.Length); b.Write(ov);
    });
    public void EnvChangeTran(byte type, long id)
    {
        var d = BitConverter.GetBytes(id);
        if (type == 8) EnvChangeBytes(8, d, Array.Empty<byte>()); else EnvChangeBytes(type, Array.Empty<byte>(), d);
    }

    void Message(byte token, int number, byte state, byte cls, string msg) => Token(token, b =>
    {
        b.Write(number); b.Write(state); b.Write(cls); UsVarchar(b, msg.Length > 4000 ? msg[..4000] : msg); BVarchar(b, Environment.MachineName); BVarchar(b, ""); b.Write(1);
    });
    public void Error(int number, byte state, byte cls, string msg) { Message(0xAA, number, state, cls, msg); HadError = true; }
    public void Info(int number, string msg, byte cls = 0) => Message(0xAB, number, 1, cls, msg);

    public void LoginAck() => Token(0xAD, b =>
    {
        b.Write((byte)1); b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        // The product name and version are fixed values here, not those of a running server.
        BVarchar(b, "Microsoft SQL Server"); b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
    });

    void WriteDone(byte token, ushort status, ushort cmd, long count)
    {
        if (InTransaction) status |= 0x04;
        w.Write(token); w.Write(status); w.Write(cmd); w.Write(count);
    }

    /// <summary>End of one statement: counts go with DONE (batch) or DONEINPROC (RPC).</summary>
    public void Done(ushort cmd, long count, bool withCount = true)
    {
        Flush(true);
        pending = ((ushort)(withCount ? 0x10 : 0), cmd, count);
    }
    void Flush(bool more)
    {
        if (pending == null) return;
        var p = pending.Value; pending = null;
        WriteDone(Rpc ? (byte)0xFF : (byte)0xFD, (ushort)(p.st | (more ? 1 : 0)), p.cmd, p.count);
    }
    public void Finish()
    {
        if (Rpc)
        {
            Flush(true);
            w.Write((byte)0x79); w.Write(0);
            WriteDone(0xFE, (ushort)(HadError ? 2 : 0), 0, 0);
        }
        else
        {
            var p = pending ?? ((ushort)0, (ushort)0, 0L); pending = null;
            WriteDone(0xFD, (ushort)(p.st | (HadError ? 2 : 0)), p.cmd, p.count);
        }
    }
    public void Attention() => WriteDone(0xFD, 0x20, 0, 0);
    public void PlainDone() => WriteDone(0xFD, 0, 0, 0);

    // ---------------------------------------------------------------- result sets
    static bool Long(OutCol c, List<object[]> rows, int i)
    {
        if (c.Type.Len < 0) return true;
        foreach (var r in rows)
            if (r[i] is string s && s.Length > 4000 || r[i] is byte[] b && b.Length > 8000) return true;
        return false;
    }

    public void Rows(List<OutCol> cols, List<object[]> rows)
    {
        var kinds = new K[cols.Count]; var max = new bool[cols.Count];
        w.Write((byte)0x81); w.Write((ushort)cols.Count);
        for (int i = 0; i < cols.Count; i++)
        {
            var t = cols[i].Type;
            // In this stub, datetimeoffset and sql_variant columns, and columns of unknown type,
            // are sent as nvarchar text. SQL Server sends datetimeoffset and sql_variant in their
            // own wire types.
            if (t.Kind is K.DateTimeOffset or K.Variant or K.Unknown) t = cols[i].Type = SqlType.NVarChar;
            kinds[i] = t.Kind;
            w.Write(0u); w.Write((ushort)(0x0001 | 0x0008));
            switch (t.Kind)
            {
                case K.TinyInt: w.Write((byte)0x26); w.Write((byte)1); break;
                case K.SmallInt: w.Write((byte)0x26); w.Write((byte)2); break;
                case K.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                case K.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                case K.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case K.Decimal:
                    {
                        int s = Math.Clamp(t.Scale, 0, 28), p = Math.Clamp(Math.Max(t.Prec, s + 1), 1, 38);
                        cols[i].Type = t = new SqlType(K.Decimal, 0, p, s);
                        w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)p); w.Write((byte)s); break;
                    }
                // Here smallmoney is sent as 8-byte money. SQL Server describes a smallmoney
                // column with its own 4-byte length.
                case K.Money: case K.SmallMoney: w.Write((byte)0x6E); w.Write((byte)8); break;
                case K.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case K.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
                // Here smalldatetime is sent as an 8-byte datetime. SQL Server sends it in the
                // 4-byte days-and-minutes form.
                case K.DateTime: case K.SmallDateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                case K.Date: w.Write((byte)0x28); break;
                // datetime2 and time are always described with scale 7, whatever scale the column
                // declares. SQL Server sends the declared scale.
                case K.DateTime2: w.Write((byte)0x2A); w.Write((byte)7); break;
                case K.Time: w.Write((byte)0x29); w.Write((byte)7); break;
                case K.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
                case K.Binary: case K.VarBinary: case K.Image:
                    max[i] = Long(cols[i], rows, i); kinds[i] = K.VarBinary;
                    w.Write((byte)0xA5); w.Write(max[i] ? (ushort)0xFFFF : (ushort)8000); break;
                // Every other type, including char, varchar and text, is sent as nvarchar, and
                // every binary type is sent as varbinary. The length is always 8000 or max. SQL
                // Server describes each column by its declared type and length.
                default:
                    max[i] = Long(cols[i], rows, i); kinds[i] = K.NVarChar;
                    w.Write((byte)0xE7); w.Write(max[i] ? (ushort)0xFFFF : (ushort)8000); w.Write(Collation); break;
            }
            BVarchar(w, cols[i].Name);
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                object v = row[i];
                // A value that cannot be converted to its column's type is logged and sent as
                // NULL, so the batch still succeeds. SQL Server reports a conversion error
                // instead.
                try { Value(kinds[i], cols[i].Type, v, max[i]); }
                catch (Exception e) when (e is TsqlException or FormatException or OverflowException or InvalidCastException or ArgumentException)
                {
                    Console.Error.WriteLine($"column {cols[i].Name} ({cols[i].Type}): cannot send value '{v}' ({e.Message}); sent NULL");
                    Value(kinds[i], cols[i].Type, null, max[i]);
                }
            }
        }
    }

    void Value(K k, SqlType t, object v, bool max)
    {
        if (Conv.IsNull(v))
        {
            switch (k)
            {
                case K.NVarChar: case K.VarBinary: if (max) w.Write(ulong.MaxValue); else w.Write((ushort)0xFFFF); return;
                default: w.Write((byte)0); return;
            }
        }
        // convert first so a failure leaves nothing half-written
        switch (k)
        {
            case K.TinyInt: { var x = (long)Conv.To(v, SqlType.BigInt); w.Write((byte)1); w.Write((byte)x); return; }
            case K.SmallInt: { var x = (long)Conv.To(v, SqlType.BigInt); w.Write((byte)2); w.Write((short)x); return; }
            case K.Int: { var x = (long)Conv.To(v, SqlType.BigInt); if (x > int.MaxValue || x < int.MinValue) throw new OverflowException(); w.Write((byte)4); w.Write((int)x); return; }
            case K.BigInt: { var x = (long)Conv.To(v, SqlType.BigInt); w.Write((byte)8); w.Write(x); return; }
            case K.Bit: { var x = (long)Conv.To(v, SqlType.Bit); w.Write((byte)1); w.Write((byte)x); return; }
            case K.Float: { var x = Conv.ToDouble(v); w.Write((byte)8); w.Write(x); return; }
            case K.Real: { var x = (float)Conv.ToDouble(v); w.Write((byte)4); w.Write(x); return; }
            case K.Money: case K.SmallMoney:
                {
                    var x = (long)Math.Round(Conv.ToDouble(v) * 10000, MidpointRounding.AwayFromZero);
                    w.Write((byte)8); w.Write((int)(x >> 32)); w.Write((uint)(x & 0xFFFFFFFF)); return;
                }
            case K.Decimal:
                {
                    decimal d = v switch { long l => l, double f => (decimal)f, _ => (decimal)Conv.ToDouble(v) };
                    d = Math.Round(d, t.Scale, MidpointRounding.AwayFromZero);
                    var bits = decimal.GetBits(d);
                    var mant = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    int cs = (bits[3] >> 16) & 0xFF;
                    mant *= BigInteger.Pow(10, t.Scale - cs);
                    var mb = mant.ToByteArray(isUnsigned: true, isBigEndian: false);
                    if (mb.Length > 16) throw new OverflowException();
                    w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1)); w.Write(mb); w.Write(new byte[16 - mb.Length]); return;
                }
            case K.DateTime: case K.SmallDateTime:
                {
                    var d = Conv.ToDate(v);
                    int days = (d.Date - Conv.Base1900).Days;
                    var ticks = (uint)Math.Round(d.TimeOfDay.Ticks / 10000.0 * 0.3, MidpointRounding.AwayFromZero);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.Write((byte)8); w.Write(days); w.Write(ticks); return;
                }
            case K.Date:
                {
                    var d = Conv.ToDate(v);
                    w.Write((byte)3); W3((d.Date - DateTime.MinValue).Days); return;
                }
            case K.DateTime2:
                {
                    var d = Conv.ToDate(v);
                    w.Write((byte)8); W5(d.TimeOfDay.Ticks); W3((d.Date - DateTime.MinValue).Days); return;
                }
            case K.Time:
                {
                    var d = Conv.ToDate(v);
                    w.Write((byte)5); W5(d.TimeOfDay.Ticks); return;
                }
            case K.Guid:
                {
                    var g = v is byte[] gb && gb.Length == 16 ? new Guid(gb) : Guid.Parse(Conv.ToText(v, null, null).Trim().Trim('{', '}'));
                    w.Write((byte)16); w.Write(g.ToByteArray()); return;
                }
            case K.VarBinary:
                {
                    var b = v as byte[] ?? (byte[])Conv.To(v, SqlType.VarBinary, null, SqlType.NVarChar);
                    if (max) Plp(b); else { w.Write((ushort)b.Length); w.Write(b); }
                    return;
                }
            default:
                {
                    var s = v is string str ? str : Conv.ToText(v, t.IsString ? null : t, null);
                    var b = Encoding.Unicode.GetBytes(s);
                    if (max) Plp(b); else { w.Write((ushort)b.Length); w.Write(b); }
                    return;
                }
        }
    }
    void W3(int x) { w.Write((byte)x); w.Write((byte)(x >> 8)); w.Write((byte)(x >> 16)); }
    void W5(long x) { for (int i = 0; i < 5; i++) w.Write((byte)(x >> (8 * i))); }
    void Plp(byte[] b)
    {
        w.Write((ulong)b.Length);
        if (b.Length > 0) { w.Write((uint)b.Length); w.Write(b); }
        w.Write(0u);
    }
}

/// <summary>Reads RPC parameter values (TYPE_INFO + value) into stored form.</summary>
sealed class TdsReader
{
    readonly byte[] d; public int Pos;
    public TdsReader(byte[] data, int pos = 0) { d = data; Pos = pos; }
    public bool More => Pos < d.Length;
    public byte Peek => d[Pos];
    public byte U8() => d[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
    public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Utf16(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarchar() => Utf16(U8());

    public void SkipAllHeaders()
    {
        if (d.Length - Pos < 4) return;
        var total = BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(Pos));
        if (total >= 4 && total <= d.Length - Pos && total < 1024) Pos += (int)total;
    }

    byte[] Plp()
    {
        var total = (ulong)I64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { var n = U32(); if (n == 0) break; ms.Write(d, Pos, (int)n); Pos += (int)n; }
        return ms.ToArray();
    }

    static object Int(byte[] b) => b.Length switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
    static DateTime Days(int days) => DateTime.MinValue.AddDays(days);
    static long Ticks(byte[] b, int n, int scale) { long x = 0; for (int i = n - 1; i >= 0; i--) x = (x << 8) | b[i]; for (int i = scale; i < 7; i++) x *= 10; return x; }

    /// <summary>TYPE_INFO then the value; returns the T-SQL type and the stored value.</summary>
    public (SqlType, object) TypedValue()
    {
        byte t = U8();
        switch (t)
        {
            case 0x1F: return (SqlType.Int, null);
            case 0x30: return (new SqlType(K.TinyInt), (long)U8());
            case 0x34: return (new SqlType(K.SmallInt), Int(Bytes(2)));
            case 0x38: return (SqlType.Int, Int(Bytes(4)));
            case 0x7F: return (SqlType.BigInt, I64());
            case 0x32: return (SqlType.Bit, (long)(U8() != 0 ? 1 : 0));
            case 0x3E: return (SqlType.Float, BitConverter.ToDouble(Bytes(8)));
            case 0x3B: return (new SqlType(K.Real), (double)BitConverter.ToSingle(Bytes(4)));
            case 0x3C: { long hi = I32(); long lo = U32(); return (SqlType.Money, ((hi << 32) | lo) / 10000.0); }
            case 0x7A: return (new SqlType(K.SmallMoney), I32() / 10000.0);
            case 0x3D: { var days = I32(); var ticks = U32(); return (SqlType.DateTime, Conv.DateText(Conv.Base1900.AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3)), K.DateTime)); }
            case 0x3A: { var days = U16(); var min = U16(); return (new SqlType(K.SmallDateTime), Conv.DateText(Conv.Base1900.AddDays(days).AddMinutes(min), K.DateTime)); }
            case 0x26: { U8(); var n = U8(); if (n == 0) return (SqlType.Int, null); var b = Bytes(n); return (n switch { 1 => new SqlType(K.TinyInt), 2 => new SqlType(K.SmallInt), 4 => SqlType.Int, _ => SqlType.BigInt }, Int(b)); }
            case 0x68: { U8(); var n = U8(); return (SqlType.Bit, n == 0 ? null : (long)(U8() != 0 ? 1 : 0)); }
            case 0x6D: { var len = U8(); var n = U8(); var ty = len == 4 ? new SqlType(K.Real) : SqlType.Float; if (n == 0) return (ty, null); return (ty, n == 4 ? (double)BitConverter.ToSingle(Bytes(4)) : BitConverter.ToDouble(Bytes(8))); }
            case 0x6E:
                {
                    U8(); var n = U8(); if (n == 0) return (SqlType.Money, null);
                    if (n == 4) return (new SqlType(K.SmallMoney), I32() / 10000.0);
                    long hi = I32(); long lo = U32(); return (SqlType.Money, ((hi << 32) | lo) / 10000.0);
                }
            case 0x6F:
                {
                    U8(); var n = U8(); if (n == 0) return (SqlType.DateTime, null);
                    if (n == 4) { var days = U16(); var min = U16(); return (new SqlType(K.SmallDateTime), Conv.DateText(Conv.Base1900.AddDays(days).AddMinutes(min), K.DateTime)); }
                    var dd = I32(); var ticks = U32();
                    return (SqlType.DateTime, Conv.DateText(Conv.Base1900.AddDays(dd).AddMilliseconds(Math.Round(ticks / 0.3)), K.DateTime));
                }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    U8(); var prec = U8(); var scale = U8();
                    var ty = new SqlType(K.Decimal, 0, prec, scale);
                    var n = U8(); if (n == 0) return (ty, null);
                    var sign = U8(); var mag = new BigInteger(Bytes(n - 1), isUnsigned: true);
                    // Decimal arguments become double, or long when the scale is 0, so values with
                    // more digits than a double holds lose precision. SQL Server keeps the exact
                    // decimal value.
                    var val = (double)mag / Math.Pow(10, scale);
                    if (sign == 0) val = -val;
                    return (ty, scale == 0 && Math.Abs(val) < 9e18 ? (object)(long)val : val);
                }
            case 0x28: { var n = U8(); if (n == 0) return (SqlType.Date, null); var b = Bytes(3); return (SqlType.Date, Conv.DateText(Days(b[0] | b[1] << 8 | b[2] << 16), K.Date)); }
            case 0x29:
                {
                    var scale = U8(); var n = U8(); if (n == 0) return (new SqlType(K.Time, 0, 0, scale), null);
                    var b = Bytes(n); return (new SqlType(K.Time, 0, 0, scale), Conv.DateText(DateTime.MinValue.AddTicks(Ticks(b, n, scale)), K.Time));
                }
            case 0x2A: case 0x2B:
                {
                    var scale = U8(); var n = U8();
                    var ty = t == 0x2A ? new SqlType(K.DateTime2, 0, 0, scale) : new SqlType(K.DateTimeOffset, 0, 0, scale);
                    if (n == 0) return (ty, null);
                    var b = Bytes(n); int tl = n - 3 - (t == 0x2B ? 2 : 0);
                    var date = Days(b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16).AddTicks(Ticks(b, tl, scale));
                    // The offset is added to the instant and then dropped, so a datetimeoffset
                    // argument arrives as local date-and-time text with no offset. SQL Server
                    // keeps the offset.
                    if (t == 0x2B) date = date.AddMinutes(BitConverter.ToInt16(b, tl + 3));
                    return (ty, Conv.DateText(date, K.DateTime));
                }
            case 0x24: { U8(); var n = U8(); return (SqlType.Guid, n == 0 ? null : new Guid(Bytes(16)).ToString("D").ToUpperInvariant()); }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    var maxLen = U16(); Bytes(5);
                    bool uni = t is 0xE7 or 0xEF;
                    var ty = new SqlType(t switch { 0xE7 => K.NVarChar, 0xEF => K.NChar, 0xA7 => K.VarChar, _ => K.Char }, maxLen == 0xFFFF ? -1 : uni ? maxLen / 2 : maxLen);
                    byte[] b;
                    if (maxLen == 0xFFFF) b = Plp();
                    else { var n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                    return (ty, b == null ? null : uni ? Encoding.Unicode.GetString(b) : Conv.Ansi.GetString(b));
                }
            case 0xA5: case 0xAD:
                {
                    var maxLen = U16();
                    var ty = new SqlType(t == 0xA5 ? K.VarBinary : K.Binary, maxLen == 0xFFFF ? -1 : maxLen);
                    if (maxLen == 0xFFFF) return (ty, Plp());
                    var n = U16(); return (ty, n == 0xFFFF ? null : Bytes(n));
                }
            case 0x63: case 0x23: case 0x22:
                {
                    I32(); if (t != 0x22) Bytes(5);
                    var n = I32();
                    var ty = new SqlType(t == 0x63 ? K.NText : t == 0x23 ? K.Text : K.Image, -1);
                    if (n < 0) return (ty, null);
                    var b = Bytes(n);
                    return (ty, t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : Conv.Ansi.GetString(b));
                }
            case 0xF1:
                {
                    if (U8() != 0) { BVarchar(); BVarchar(); Utf16(U16()); }
                    var b = Plp(); return (SqlType.NVarCharMax, b == null ? null : Encoding.Unicode.GetString(b));
                }
        }
        throw new TsqlException(8016, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Data type 0x{t:X2} is unknown.");
    }
}

/// <summary>One TCP client: TDS packets, optionally multiplexed with SMUX (MARS).</summary>
sealed class TdsConnection
{
    readonly Socket sock; readonly NetworkStream ns;
    Session s;
    int packetSize = 4096;
    bool marsAgreed;
    static int spids = 51;
    readonly int spid = Interlocked.Increment(ref spids);
    readonly Dictionary<int, (byte type, byte status, MemoryStream data)> partial = new();
    readonly Dictionary<int, Smux> smux = new();
    sealed class Smux { public uint SeqSent, Window = 4, RecvSeq; public readonly Queue<byte[]> Pending = new(); }

    public TdsConnection(Socket socket) { sock = socket; sock.NoDelay = true; ns = new NetworkStream(sock, true); }

    public void Run()
    {
        try { Loop(); }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException or EndOfStreamException) { }
        catch (Exception e) { Console.Error.WriteLine($"[{spid}] connection error: {e}"); }
        finally { s?.Dispose(); try { sock.Close(); } catch { } }
    }

    bool ReadExact(byte[] b, int off, int n)
    {
        while (n > 0)
        {
            int r = ns.Read(b, off, n);
            if (r <= 0) return false;
            off += r; n -= r;
        }
        return true;
    }

    void Loop()
    {
        var h = new byte[16];
        while (true)
        {
            if (!ReadExact(h, 0, 1)) return;
            if (h[0] == 0x53 && marsAgreed)
            {
                if (!ReadExact(h, 1, 15)) return;
                byte flags = h[1]; int sid = BinaryPrimitives.ReadUInt16LittleEndian(h.AsSpan(2));
                int len = BinaryPrimitives.ReadInt32LittleEndian(h.AsSpan(4));
                uint seq = BinaryPrimitives.ReadUInt32LittleEndian(h.AsSpan(8)), wnd = BinaryPrimitives.ReadUInt32LittleEndian(h.AsSpan(12));
                var payload = new byte[len - 16];
                if (!ReadExact(payload, 0, payload.Length)) return;
                if ((flags & 0x01) != 0) { smux[sid] = new Smux { Window = wnd }; continue; }
                if (!smux.TryGetValue(sid, out var m)) smux[sid] = m = new Smux { Window = wnd };
                if ((flags & 0x04) != 0) { smux.Remove(sid); continue; }
                m.Window = wnd;
                if ((flags & 0x08) != 0)
                {
                    m.RecvSeq = seq;
                    SmuxFrame(sid, 0x02, m.SeqSent, null);
                    if (payload.Length >= 8) Packet(sid, payload[0], payload[1], payload.AsSpan(8).ToArray());
                }
                FlushSmux(sid);
            }
            else
            {
                if (!ReadExact(h, 1, 7)) return;
                int len = h[2] << 8 | h[3];
                var body = new byte[Math.Max(0, len - 8)];
                if (!ReadExact(body, 0, body.Length)) return;
                Packet(-1, h[0], h[1], body);
            }
        }
    }

    void Packet(int stream, byte type, byte status, byte[] body)
    {
        if (type == 0x06) { Dispatch(stream, type, status, Array.Empty<byte>()); return; }
        if (!partial.TryGetValue(stream, out var p)) partial[stream] = p = (type, status, new MemoryStream());
        p.data.Write(body);
        if ((status & 0x01) == 0) return;
        partial.Remove(stream);
        Dispatch(stream, p.type, p.status, p.data.ToArray());
    }

    void Dispatch(int stream, byte type, byte status, byte[] data)
    {
        var w = new TokenWriter();
        try
        {
            if (s != null && (status & 0x18) != 0 && type is 0x01 or 0x03 or 0x0E) s.Reset(w);
            switch (type)
            {
                case 0x12: PreLogin(stream, data); return;
                case 0x10: Login(stream, data); return;
                case 0x06: w.Attention(); break;
                case 0x01:
                    {
                        var r = new TdsReader(data); r.SkipAllHeaders();
                        var sql = Encoding.Unicode.GetString(data, r.Pos, data.Length - r.Pos);
                        Guarded(w, () => s.Locked(() => s.Run(sql, null, w)));
                        w.InTransaction = s.InTransaction;
                        w.Finish();
                        break;
                    }
                case 0x03: w.Rpc = true; Guarded(w, () => s.Locked(() => Rpc(data, w))); w.InTransaction = s.InTransaction; w.Finish(); break;
                case 0x0E: Guarded(w, () => Tm(data, w)); w.InTransaction = s.InTransaction; w.Finish(); break;
                default: w.Error(4002, 1, 16, $"The incoming tabular data stream (TDS) protocol stream is incorrect (packet type {type})."); w.Finish(); break;
            }
        }
        catch (Exception e) when (e is not IOException and not SocketException)
        {
            Console.Error.WriteLine($"[{spid}] internal error: {e}");
            w = new TokenWriter { Rpc = type == 0x03 };
            w.Error(40000, 1, 16, "SQL Server stand-in internal error: " + e.Message); w.Finish();
        }
        Send(stream, w.ToArray());
    }

    void Guarded(TokenWriter w, Action a)
    {
        try { a(); }
        catch (TsqlException e) { w.Error(e.Number, e.State, e.Class, e.Message); Console.Error.WriteLine($"[{spid}] error {e.Number}: {e.Message}"); }
    }

    // ---------------------------------------------------------------- login
    void PreLogin(int stream, byte[] data)
    {
        bool mars = false;
        for (int i = 0; i < data.Length && data[i] != 0xFF; i += 5)
        {
            int off = data[i + 1] << 8 | data[i + 2], len = data[i + 3] << 8 | data[i + 4];
            if (data[i] == 4 && len > 0 && off < data.Length) mars = data[off] == 1;
        }
        marsAgreed = mars;
        // The encryption option is always answered with the value meaning encryption is not
        // supported, so the login is never wrapped in TLS. SQL Server can negotiate TLS at this
        // step.
        var opts = new (byte token, byte[] value)[]
        {
            (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new[] { (byte)(mars ? 1 : 0) })
        };
        var ms = new MemoryStream();
        int pos = opts.Length * 5 + 1;
        foreach (var (tok, val) in opts) { ms.WriteByte(tok); ms.WriteByte((byte)(pos >> 8)); ms.WriteByte((byte)pos); ms.WriteByte((byte)(val.Length >> 8)); ms.WriteByte((byte)val.Length); pos += val.Length; }
        ms.WriteByte(0xFF);
        foreach (var (_, val) in opts) ms.Write(val);
        Send(stream, ms.ToArray());
    }

    void Login(int stream, byte[] d)
    {
        string Field(int at) { int off = d[at] | d[at + 1] << 8, len = d[at + 2] | d[at + 3] << 8; return off + len * 2 <= d.Length ? Encoding.Unicode.GetString(d, off, len * 2) : ""; }
        int requested = BitConverter.ToInt32(d, 8);
        var host = Field(36); var user = Field(40); var app = Field(48); var db = Field(68);
        var w = new TokenWriter();
        var name = Server.Find(string.IsNullOrEmpty(db) ? "master" : db);
        // The password is never read and any user name is accepted. The login fails only when the
        // database cannot be found. SQL Server authenticates the login before opening the
        // database.
        if (name == null)
        {
            w.Error(4060, 1, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.");
            w.Error(18456, 1, 14, $"Login failed for user '{user}'.");
            w.Finish();
            Send(stream, w.ToArray());
            return;
        }
        s = new Session { Spid = spid, User = user, Host = host, App = app };
        s.Use(name);
        s.LoginDatabase = s.Database;
        w.EnvChange(1, s.Database, "master");
        w.Info(5701, $"Changed database context to '{s.Database}'.");
        // The collation sent is always the fixed one defined above, whatever the database. SQL
        // Server reports the collation of the database in use.
        w.EnvChangeBytes(7, TokenWriter.Collation, Array.Empty<byte>());
        w.EnvChange(2, Server.Language, "");
        w.Info(5703, $"Changed language setting to {Server.Language}.");
        w.LoginAck();
        int size = requested is >= 512 and <= 32767 ? requested : 4096;
        w.EnvChange(4, size.ToString(), "4096");
        w.PlainDone();
        Send(stream, w.ToArray());
        packetSize = size;
    }

    // ---------------------------------------------------------------- RPC and transaction manager
    void Rpc(byte[] data, TokenWriter w)
    {
        var r = new TdsReader(data); r.SkipAllHeaders();
        while (r.More)
        {
            int nameLen = r.U16(); string proc; int procId = 0;
            // Only sp_executesql is executed, whether called by name or by procedure ID 10. Every
            // other procedure, including sp_prepare and sp_execute, fails with error 2812 in this
            // stub, while SQL Server runs them.
            if (nameLen == 0xFFFF) { procId = r.U16(); proc = procId == 10 ? "sp_executesql" : "#" + procId; }
            else proc = r.Utf16(nameLen);
            r.U16();
            var args = new List<(string name, SqlType type, object value)>();
            while (r.More && r.Peek is not (0x80 or 0xFF or 0xFE))
            {
                var pname = r.BVarchar(); r.U8();
                var (t, v) = r.TypedValue();
                args.Add((pname, t, v));
            }
            if (r.More) r.U8();
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && !proc.Equals("sys.sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new TsqlException(2812, $"Could not find stored procedure '{proc}'.");
            if (args.Count == 0) throw new TsqlException(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
            var sql = Conv.ToText(args[0].value, null, null) ?? "";
            var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            // The declaration string in the second argument is skipped, and each value keeps the
            // type it arrived with. The parameter status flags are ignored, and no output
            // parameters are sent back. SQL Server converts each argument to its declared type and
            // returns output parameters.
            foreach (var a in args.Skip(2)) vars[a.name.StartsWith("@") ? a.name : "@" + a.name] = new Var(a.type, a.value);
            s.Run(sql, vars, w);
        }
    }

    void Tm(byte[] data, TokenWriter w)
    {
        var r = new TdsReader(data); r.SkipAllHeaders();
        var req = r.U16();
        switch (req)
        {
            case 5: s.Begin(); w.EnvChangeTran(8, s.TranId); break;
            case 7: { var id = s.TranId; s.Commit(); w.EnvChangeTran(9, id); break; }
            case 8: { var id = s.TranId; s.Rollback(); w.EnvChangeTran(10, id); break; }
            // A save request succeeds without creating a savepoint. A begin request ignores any
            // isolation level or name that follows it, and every other request is refused. SQL
            // Server acts on all of these.
            case 9: break;
            default: throw new TsqlException(40000, $"Transaction manager request {req} is not supported by the SQL Server stand-in.");
        }
    }

    // ---------------------------------------------------------------- output
    void Send(int stream, byte[] payload)
    {
        int max = packetSize - 8, id = 1;
        for (int off = 0; off < payload.Length || off == 0; off += max)
        {
            int n = Math.Min(max, payload.Length - off);
            bool last = off + n >= payload.Length;
            var p = new byte[n + 8];
            p[0] = 0x04; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = (byte)id++; p[7] = 0;
            Buffer.BlockCopy(payload, off, p, 8, n);
            if (stream < 0) ns.Write(p);
            else { if (!smux.TryGetValue(stream, out var m)) smux[stream] = m = new Smux(); m.Pending.Enqueue(p); }
            if (last) break;
        }
        if (stream >= 0) FlushSmux(stream);
    }

    void FlushSmux(int sid)
    {
        if (!smux.TryGetValue(sid, out var m)) return;
        while (m.Pending.Count > 0 && m.SeqSent < m.Window)
        {
            var p = m.Pending.Dequeue();
            m.SeqSent++;
            SmuxFrame(sid, 0x08, m.SeqSent, p);
        }
    }

    void SmuxFrame(int sid, byte flags, uint seq, byte[] payload)
    {
        var m = smux[sid];
        var f = new byte[16 + (payload?.Length ?? 0)];
        f[0] = 0x53; f[1] = flags;
        BinaryPrimitives.WriteUInt16LittleEndian(f.AsSpan(2), (ushort)sid);
        BinaryPrimitives.WriteInt32LittleEndian(f.AsSpan(4), f.Length);
        BinaryPrimitives.WriteUInt32LittleEndian(f.AsSpan(8), seq);
        BinaryPrimitives.WriteUInt32LittleEndian(f.AsSpan(12), m.RecvSeq + 4);
        payload?.CopyTo(f, 16);
        ns.Write(f);
    }
}
