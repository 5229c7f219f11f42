// SQL Server stand-in: TDS packet framing, byte readers/writers and the token encodings (MS-TDS) it needs.
using System.Buffers.Binary;
using System.Globalization;
using System.Text;

/// <summary>Reads whole TDS messages (packets joined until EOM) and sends replies split into packets.</summary>
sealed class TdsStream(Stream s)
{
    public int PacketSize = 4096;
    byte packetId;

    public byte[]? Read(out byte type, out byte status)
    {
        var ms = new MemoryStream();
        type = 0; status = 0;
        for (bool first = true; ; first = false)
        {
            var h = ReadExact(8);
            if (h == null) return null;
            type = h[0];
            if (first) status = h[1];
            var body = ReadExact(((h[2] << 8) | h[3]) - 8);
            if (body == null) return null;
            ms.Write(body);
            if ((h[1] & 1) != 0) return ms.ToArray();
        }
    }

    byte[]? ReadExact(int n)
    {
        var b = new byte[n];
        for (int o = 0; o < n;)
        {
            int r = s.Read(b, o, n - o);
            if (r <= 0) return null;
            o += r;
        }
        return b;
    }

    public void Send(byte type, byte[] data)
    {
        int max = PacketSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            // Every outgoing packet header carries SPID 0, where SQL Server puts the session's
            // SPID.
            s.Write([type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, ++packetId, 0]);
            s.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }
}

/// <summary>Little-endian reader over one request message.</summary>
sealed class TdsReader(byte[] b, int pos = 0)
{
    public int Pos = pos;
    public bool End => Pos >= b.Length;
    public byte U8() => b[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public short I16() => (short)U16();
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public uint U32() => (uint)I32();
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var v = b.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
    public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BVarChar() => Str(U8());
    /// <summary>ALL_HEADERS (TDS 7.2+) precedes SQL batch, RPC and transaction manager requests.</summary>
    public void SkipAllHeaders() => Pos += BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos));
}

/// <summary>Little-endian writer for the reply token stream.</summary>
sealed class TdsWriter
{
    readonly MemoryStream m = new();
    public TdsWriter U8(int v) { m.WriteByte((byte)v); return this; }
    public TdsWriter U16(int v) { Span<byte> t = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(t, (ushort)v); m.Write(t); return this; }
    public TdsWriter I32(int v) { Span<byte> t = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(t, v); m.Write(t); return this; }
    public TdsWriter I64(long v) { Span<byte> t = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(t, v); m.Write(t); return this; }
    public TdsWriter F64(double v) => I64(BitConverter.DoubleToInt64Bits(v));
    public TdsWriter Bytes(byte[] v) { m.Write(v); return this; }
    public TdsWriter BVarChar(string s) => U8(s.Length).Bytes(Encoding.Unicode.GetBytes(s));
    public TdsWriter UsVarChar(string s) => U16(s.Length).Bytes(Encoding.Unicode.GetBytes(s));
    public TdsWriter Append(TdsWriter o) => Bytes(o.ToArray());
    public byte[] ToArray() => m.ToArray();
    /// <summary>A token whose body is preceded by a USHORT length.</summary>
    public TdsWriter Token(byte tok, Action<TdsWriter> body) { var t = new TdsWriter(); body(t); var a = t.ToArray(); return U8(tok).U16(a.Length).Bytes(a); }
}

enum Kind { Int, Float, Bit, Date, Str }

/// <summary>One result column as sent to the client. Len: bytes for INTN; -1 marks NVARCHAR(MAX) (PLP).</summary>
sealed record Col(string Name, Kind Kind, int Len);

static class Tokens
{
    /// <summary>SQL_Latin1_General_CP1_CI_AS.</summary>
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    public const int More = 0x1, Err = 0x2, Count = 0x10, Attn = 0x20;
    public const byte DoneTok = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    static readonly DateTime Epoch = new(1900, 1, 1);

    public static void Done(TdsWriter w, byte tok, int status, int cmd = 0, long count = 0) => w.U8(tok).U16(status).U16(cmd).I64(count);

    public static void Error(TdsWriter w, string msg, int number = 50000, int cls = 16) =>
        w.Token(0xAA, t => t.I32(number).U8(1).U8(cls).UsVarChar(msg).BVarChar("SqlServerStandIn").BVarChar("").I32(1));

    public static void EnvStr(TdsWriter w, int type, string nv, string ov) => w.Token(0xE3, t => t.U8(type).BVarChar(nv).BVarChar(ov));
    public static void EnvBin(TdsWriter w, int type, byte[] nv, byte[] ov) => w.Token(0xE3, t => t.U8(type).U8(nv.Length).Bytes(nv).U8(ov.Length).Bytes(ov));

    public static void ColMetadata(TdsWriter w, Col[] cols)
    {
        w.U8(0x81).U16(cols.Length);
        // Each column is marked nullable with user type 0, whatever the actual column allows,
        // unlike SQL Server, which reports real nullability.
        foreach (var c in cols) { w.I32(0).U16(1); TypeInfo(w, c); w.BVarChar(c.Name); }
    }

    public static void Row(TdsWriter w, Col[] cols, object?[] row)
    {
        w.U8(0xD1);
        for (int i = 0; i < cols.Length; i++) Value(w, cols[i], row[i]);
    }

    public static void ReturnValue(TdsWriter w, int ordinal, string name, Col c, object? v)
    {
        w.U8(0xAC).U16(ordinal).BVarChar(name).U8(1).I32(0).U16(1);
        TypeInfo(w, c);
        Value(w, c, v);
    }

    static void TypeInfo(TdsWriter w, Col c)
    {
        switch (c.Kind)
        {
            case Kind.Int: w.U8(0x26).U8(c.Len); break;
            case Kind.Float: w.U8(0x6D).U8(8); break;
            case Kind.Bit: w.U8(0x68).U8(1); break;
            // Dates and times always go out as 8-byte DATETIME, so fractions are rounded to 1/300
            // s and the DATE, TIME and DATETIME2 types never appear.
            case Kind.Date: w.U8(0x6F).U8(8); break;
            default: w.U8(0xE7).U16(c.Len == -1 ? 0xFFFF : 8000).Bytes(Collation); break;
        }
    }

    static void Value(TdsWriter w, Col c, object? v)
    {
        if (c.Kind == Kind.Str)
        {
            if (v == null) { if (c.Len == -1) w.I64(-1); else w.U16(0xFFFF); return; }
            var b = Encoding.Unicode.GetBytes((string)v);
            if (c.Len != -1) { w.U16(b.Length).Bytes(b); return; }
            w.I64(b.Length);
            if (b.Length > 0) w.I32(b.Length).Bytes(b);
            w.I32(0);
            return;
        }
        if (v == null) { w.U8(0); return; }
        switch (c.Kind)
        {
            case Kind.Int:
                long n = Convert.ToInt64(v);
                if (c.Len == 2) w.U8(2).U16((short)n); else if (c.Len == 4) w.U8(4).I32((int)n); else w.U8(8).I64(n);
                break;
            case Kind.Float: w.U8(8).F64(Convert.ToDouble(v, CultureInfo.InvariantCulture)); break;
            case Kind.Bit: w.U8(1).U8((bool)v ? 1 : 0); break;
            case Kind.Date:
                var d = (DateTime)v;
                int days = (d.Date - Epoch).Days;
                long ticks = (long)Math.Round((d - d.Date).Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (ticks >= 300L * 86400) { days++; ticks -= 300L * 86400; }
                w.U8(8).I32(days).I32((int)ticks);
                break;
        }
    }

    /// <summary>Reads one RPC parameter's TYPE_INFO and value into a CLR value (null for NULL).</summary>
    public static object? ReadParam(TdsReader r)
    {
        byte t = r.U8();
        switch (t)
        {
            case 0x1F: return null;                                   // NULLTYPE
            case 0x30: return r.U8();                                 // INT1
            case 0x32: return r.U8() != 0;                            // BIT
            case 0x34: return r.I16();                                // INT2
            case 0x38: return r.I32();                                // INT4
            case 0x7F: return r.I64();                                // INT8
            case 0x3B: return BitConverter.Int32BitsToSingle(r.I32()); // FLT4
            case 0x3E: return BitConverter.Int64BitsToDouble(r.I64()); // FLT8
            case 0x3C: return Money(r, 8);
            case 0x7A: return Money(r, 4);
            case 0x3D: return DateTime8(r);
            case 0x3A: return Epoch.AddDays(r.U16()).AddMinutes(r.U16());
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:    // INTN BITN FLTN MONEYN DATETIMN
            {
                r.U8();
                int len = r.U8();
                if (len == 0) return null;
                return t switch
                {
                    0x26 => len switch { 1 => r.U8(), 2 => r.I16(), 4 => r.I32(), _ => r.I64() },
                    0x68 => r.U8() != 0,
                    0x6D => len == 4 ? BitConverter.Int32BitsToSingle(r.I32()) : BitConverter.Int64BitsToDouble(r.I64()),
                    0x6E => Money(r, len),
                    _ => len == 4 ? Epoch.AddDays(r.U16()).AddMinutes(r.U16()) : DateTime8(r),
                };
            }
            case 0x6A: case 0x6C:                                     // DECIMALN NUMERICN
            {
                r.U8(); r.U8();
                int scale = r.U8(), len = r.U8();
                if (len == 0) return null;
                bool positive = r.U8() == 1;
                var mag = new System.Numerics.BigInteger(r.Bytes(len - 1), isUnsigned: true);
                var s = mag.ToString().PadLeft(scale + 1, '0');
                if (scale > 0) s = s[..^scale] + "." + s[^scale..];
                return decimal.Parse((positive ? "" : "-") + s, CultureInfo.InvariantCulture);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:               // NVARCHAR NCHAR VARCHAR CHAR
            {
                int max = r.U16();
                // The collation bytes are skipped, so VARCHAR and CHAR are decoded as Latin-1
                // whatever code page they name.
                r.Bytes(5);
                var enc = t is 0xE7 or 0xEF ? Encoding.Unicode : Encoding.Latin1;
                if (max != 0xFFFF)
                {
                    int len = r.U16();
                    return len == 0xFFFF ? null : enc.GetString(r.Bytes(len));
                }
                if (r.I64() == -1) return null;                       // PLP: total length, then chunks
                var ms = new MemoryStream();
                for (int n; (n = r.I32()) != 0;) ms.Write(r.Bytes(n));
                return enc.GetString(ms.ToArray());
            }
            case 0x63: case 0x23:                                     // NTEXT TEXT
            {
                r.I32();
                r.Bytes(5);
                int len = r.I32();
                return len == -1 ? null : (t == 0x63 ? Encoding.Unicode : Encoding.Latin1).GetString(r.Bytes(len));
            }
            // Parameter types not listed here, such as GUID, binary, DATE, TIME, DATETIME2 and
            // DATETIMEOFFSET, are rejected, though SQL Server accepts them.
            default: throw new NotSupportedException($"parameter TDS type 0x{t:X2} is not supported by the SQL Server stand-in");
        }
    }

    static decimal Money(TdsReader r, int len) => len == 4 ? r.I32() / 10000m : ((long)r.I32() << 32 | r.U32()) / 10000m;

    static DateTime DateTime8(TdsReader r)
    {
        int days = r.I32();
        uint ticks = r.U32();
        return Epoch.AddDays(days).AddTicks((long)Math.Round(ticks * (double)TimeSpan.TicksPerSecond / 300));
    }
}
