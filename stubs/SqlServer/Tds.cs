// Stands in for Microsoft SQL Server's wire protocol (TDS 7.4) as System.Data.SqlClient speaks it:
// packet framing, the PRELOGIN and LOGIN7 replies, RPC parameters, and the reply tokens.
using System.Globalization;
using System.Text;

enum CT { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Float, Real, DateTime, NVarChar, VarBinary, Guid }

sealed class Col
{
    public string Name = "";
    public CT T;
    public byte Prec = 38, Scale;
    public int Len = 4000;   // chars (NVarChar) or bytes (VarBinary); -1 = max
}

/// <summary>Reads client messages and sends reply messages, split into packets.</summary>
sealed class TdsIo
{
    readonly Stream s;
    public byte Status;   // status byte of the first packet of the last message read
    public TdsIo(Stream s) { this.s = s; }

    public (byte Type, byte[] Data)? Read()
    {
        var body = new MemoryStream();
        var h = new byte[8];
        bool first = true;
        while (true)
        {
            if (!Fill(h, 8)) return null;
            if (first) { Status = h[1]; first = false; }
            var p = new byte[((h[2] << 8) | h[3]) - 8];
            if (!Fill(p, p.Length)) return null;
            body.Write(p);
            if ((h[1] & 1) != 0) return (h[0], body.ToArray());
        }
    }

    bool Fill(byte[] b, int n)
    {
        for (int o = 0, r; o < n; o += r)
            if ((r = s.Read(b, o, n - o)) <= 0) return false;
        return true;
    }

    public void Send(byte[] data, byte type = 4)
    {
        const int max = 4096 - 8;
        int off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            s.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 });
            s.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }
}

/// <summary>Builds a reply: the tokens of the tabular result stream.</summary>
sealed class Tok
{
    public readonly MemoryStream M = new();
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public void B(int v) => M.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) => M.Write(BitConverter.GetBytes(v));
    public void I64(long v) => M.Write(BitConverter.GetBytes(v));
    public void BStr(string s) { B(s.Length); M.Write(Encoding.Unicode.GetBytes(s)); }
    public void UsStr(string s) { U16(s.Length); M.Write(Encoding.Unicode.GetBytes(s)); }

    // A token whose body is written by f, preceded by its 2-byte length.
    void Sized(byte token, Action<Tok> f)
    {
        var t = new Tok(); f(t);
        B(token); U16((int)t.M.Length); t.M.WriteTo(M);
    }

    public void EnvStr(int type, string nw, string old) => Sized(0xE3, t => { t.B(type); t.BStr(nw); t.BStr(old); });
    public void EnvBytes(int type, byte[] nw, byte[] old) => Sized(0xE3, t =>
    {
        t.B(type); t.B(nw.Length); t.M.Write(nw); t.B(old.Length); t.M.Write(old);
    });
    public void EnvCollation() => EnvBytes(7, Collation, Array.Empty<byte>());

    public void LoginAck() => Sized(0xAD, t =>
    {
        t.B(1); t.M.Write(new byte[] { 0x74, 0, 0, 4 });
        t.BStr("Microsoft SQL Server"); t.M.Write(new byte[] { 15, 0, 0x07, 0xD0 });
    });

    public void Info(int number, string msg, byte cls, string server, bool error = true) => Sized(error ? (byte)0xAA : (byte)0xAB, t =>
    {
        t.I32(number); t.B(1); t.B(cls); t.UsStr(msg); t.BStr(server); t.BStr(""); t.I32(1);
    });

    public const int More = 1, Error = 2, Count = 0x10, Attn = 0x20;
    public void Done(byte token, int status, int cmd, long count) { B(token); U16(status); U16(cmd); I64(count); }
    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void ColMeta(List<Col> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            I32(0); U16(1);   // user type; flags: nullable
            switch (c.T)
            {
                case CT.Int: B(0x26); B(4); break;
                case CT.BigInt: B(0x26); B(8); break;
                case CT.SmallInt: B(0x26); B(2); break;
                case CT.TinyInt: B(0x26); B(1); break;
                case CT.Bit: B(0x68); B(1); break;
                case CT.Decimal: B(0x6A); B(17); B(c.Prec); B(c.Scale); break;
                case CT.Float: B(0x6D); B(8); break;
                case CT.Real: B(0x6D); B(4); break;
                case CT.DateTime: B(0x6F); B(8); break;
                case CT.Guid: B(0x24); B(16); break;
                case CT.NVarChar: B(0xE7); U16(c.Len < 0 ? 0xFFFF : c.Len * 2); M.Write(Collation); break;
                case CT.VarBinary: B(0xA5); U16(c.Len < 0 ? 0xFFFF : c.Len); break;
            }
            BStr(c.Name);
        }
    }

    public void Row(List<Col> cols, object[] vals)
    {
        B(0xD1);
        for (int i = 0; i < cols.Count; i++) Value(cols[i], vals[i]);
    }

    void Value(Col c, object v)
    {
        bool nul = v == null;
        switch (c.T)
        {
            case CT.Int: if (nul) B(0); else { B(4); I32((int)v); } break;
            case CT.BigInt: if (nul) B(0); else { B(8); I64((long)v); } break;
            case CT.SmallInt: if (nul) B(0); else { B(2); U16((short)v); } break;
            case CT.TinyInt: if (nul) B(0); else { B(1); B((byte)v); } break;
            case CT.Bit: if (nul) B(0); else { B(1); B((bool)v ? 1 : 0); } break;
            case CT.Float: if (nul) B(0); else { B(8); M.Write(BitConverter.GetBytes((double)v)); } break;
            case CT.Real: if (nul) B(0); else { B(4); M.Write(BitConverter.GetBytes((float)v)); } break;
            case CT.Guid: if (nul) B(0); else { B(16); M.Write(((Guid)v).ToByteArray()); } break;
            case CT.DateTime:
                if (nul) { B(0); break; }
                var d = (DateTime)v;
                long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                if (ticks >= 300L * 86400) { ticks = 0; days++; }
                B(8); I32(days); I32((int)ticks);
                break;
            case CT.Decimal:
                if (nul) { B(0); break; }
                decimal m = Math.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                decimal scaled = Math.Abs(m);
                for (int k = 0; k < c.Scale; k++) scaled *= 10;
                var bits = decimal.GetBits(decimal.Truncate(scaled));
                B(17); B(m < 0 ? 0 : 1); I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                break;
            case CT.NVarChar:
            case CT.VarBinary:
                byte[] b = nul ? null : c.T == CT.NVarChar ? Encoding.Unicode.GetBytes((string)v) : (byte[])v;
                if (c.Len >= 0) { if (nul) U16(0xFFFF); else { U16(b.Length); M.Write(b); } break; }
                if (nul) { I64(-1); break; }
                I64(b.Length);
                if (b.Length > 0) { I32(b.Length); M.Write(b); }
                I32(0);
                break;
        }
    }
}

/// <summary>Reads what the client sends: LOGIN7 fields, ALL_HEADERS, RPC parameters.</summary>
sealed class Rd
{
    readonly byte[] d;
    public int P;
    public Rd(byte[] d, int p = 0) { this.d = d; P = p; }
    public bool End => P >= d.Length;
    public byte B() => d[P++];
    public int U16() { int v = d[P] | (d[P + 1] << 8); P += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(d, P); P += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(d, P); P += 8; return v; }
    public byte[] Bytes(int n) { var r = d[P..(P + n)]; P += n; return r; }
    public string BStr() => Encoding.Unicode.GetString(Bytes(B() * 2));
    public string Rest() => Encoding.Unicode.GetString(d, P, d.Length - P);

    public void SkipAllHeaders() { if (d.Length >= 4 && BitConverter.ToInt32(d, 0) <= d.Length) P = BitConverter.ToInt32(d, 0); }

    // LOGIN7: the string at the offset/length pair at position at.
    public string LoginStr(int at)
    {
        int off = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2);
        return Encoding.Unicode.GetString(d, off, n * 2);
    }

    // One RPC parameter value of the type described by its TYPE_INFO.
    public object Value()
    {
        byte t = B();
        int max = 0; byte prec = 0, scale = 0;
        switch (t)
        {
            case 0x30: return (long)B();
            case 0x32: return B() != 0;
            case 0x34: return (long)(short)U16();
            case 0x38: return (long)I32();
            case 0x7F: return I64();
            case 0x3B: return (double)BitConverter.ToSingle(Bytes(4));
            case 0x3E: return BitConverter.ToDouble(Bytes(8));
            case 0x3D: return DateTime8(Bytes(8));
            case 0x3C: return Money(Bytes(8));
            case 0x7A: return I32() / 10000m;
            case 0x3A: { int days = U16(), mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
            case 0x1F: return null;
        }
        if (t is 0x24 or 0x26 or 0x68 or 0x6A or 0x6C or 0x6D or 0x6E or 0x6F) max = B();
        if (t is 0x6A or 0x6C) { prec = B(); scale = B(); }
        if (t is 0x29 or 0x2A or 0x2B) scale = B();
        if (t is 0xA5 or 0xA7 or 0xAD or 0xAF or 0xE7 or 0xEF) max = U16();
        if (t is 0x22 or 0x23 or 0x63) max = I32();
        bool text = t is 0xA7 or 0xAF or 0xE7 or 0xEF or 0x23 or 0x63;
        if (text) Bytes(5);
        Encoding enc = t is 0xE7 or 0xEF or 0x63 ? Encoding.Unicode : Encoding.Latin1;
        byte[] v;
        if (t is 0xA5 or 0xA7 or 0xAD or 0xAF or 0xE7 or 0xEF)
        {
            if (max == 0xFFFF) v = Plp();
            else { int n = U16(); v = n == 0xFFFF ? null : Bytes(n); }
        }
        else if (t is 0x22 or 0x23 or 0x63) { int n = I32(); v = n == -1 ? null : Bytes(n); }
        else { int n = B(); v = n == 0 ? null : Bytes(n); }
        if (v == null) return null;
        switch (t)
        {
            case 0x24: return new Guid(v);
            case 0x26: return v.Length switch { 1 => (long)v[0], 2 => (long)BitConverter.ToInt16(v), 4 => (long)BitConverter.ToInt32(v), _ => BitConverter.ToInt64(v) };
            case 0x68: return v[0] != 0;
            case 0x6A: case 0x6C:
                {
                    var mag = new byte[16]; Array.Copy(v, 1, mag, 0, v.Length - 1);
                    return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), v[0] == 0, scale);
                }
            case 0x6D: return v.Length == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v);
            case 0x6E: return v.Length == 4 ? BitConverter.ToInt32(v) / 10000m : Money(v);
            case 0x6F: return v.Length == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v)).AddMinutes(BitConverter.ToUInt16(v, 2)) : DateTime8(v);
            case 0x28: return Date3(v, 0);
            case 0x29: return new DateTime(1900, 1, 1).Add(Time(v, v.Length, scale));
            case 0x2A: return Date3(v, v.Length - 3).Add(Time(v, v.Length - 3, scale));
            case 0x2B: return Date3(v, v.Length - 5).Add(Time(v, v.Length - 5, scale));
            case 0xA5: case 0xAD: case 0x22: return v;
        }
        return enc.GetString(v);
    }

    byte[] Plp()
    {
        long total = I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }

    static DateTime DateTime8(byte[] v) =>
        new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(v, 4) * (TimeSpan.TicksPerSecond / 300.0)));
    static decimal Money(byte[] v) => ((long)BitConverter.ToInt32(v, 0) << 32 | BitConverter.ToUInt32(v, 4)) / 10000m;
    static DateTime Date3(byte[] v, int o) => new DateTime(1, 1, 1).AddDays(v[o] | v[o + 1] << 8 | v[o + 2] << 16);
    static TimeSpan Time(byte[] v, int len, byte scale)
    {
        long u = 0;
        for (int i = len - 1; i >= 0; i--) u = u << 8 | v[i];
        for (int i = scale; i < 7; i++) u *= 10;
        return new TimeSpan(u);
    }
}
