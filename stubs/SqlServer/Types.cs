// Stands in for SQL Server's typed result columns: picks each column's SQL Server type from the type its table
// declares (or, for an expression, from the values SQLite returns) and turns the values into that type, so that a
// DataSet filled through SqlClient holds Int32, Decimal, DateTime, Boolean, String and Byte[] as with SQL Server.
using System.Globalization;
using System.Text.RegularExpressions;

static class Types
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly Regex Stored = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");

    public static Col Of(string name, string decl, List<object[]> rows, int c)
    {
        var col = new Col { Name = name };
        string d = (decl ?? "").ToLowerInvariant();
        var m = Regex.Match(d, @"\((\d+)(?:\s*,\s*(\d+))?\)");
        int p = m.Success ? int.Parse(m.Groups[1].Value) : -1, s = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0;
        switch (Regex.Match(d, @"^[a-z0-9_]*").Value)
        {
            case "int" or "integer": col.T = CT.Int; break;
            case "bigint": col.T = CT.BigInt; break;
            case "smallint": col.T = CT.SmallInt; break;
            case "tinyint": col.T = CT.TinyInt; break;
            case "bit": col.T = CT.Bit; break;
            case "decimal" or "numeric": col.T = CT.Decimal; col.Prec = (byte)(p > 0 ? p : 18); col.Scale = (byte)s; break;
            case "money": col.T = CT.Decimal; col.Prec = 19; col.Scale = 4; break;
            case "smallmoney": col.T = CT.Decimal; col.Prec = 10; col.Scale = 4; break;
            case "float" or "double": col.T = CT.Float; break;
            case "real": col.T = CT.Real; break;
            case "datetime" or "smalldatetime" or "date" or "datetime2": col.T = CT.DateTime; break;
            case "nvarchar" or "varchar" or "nchar" or "char" or "text" or "ntext" or "sysname": col.T = CT.NVarChar; col.Len = p > 0 && p <= 4000 ? p : 4000; break;
            case "image" or "varbinary" or "binary" or "blob": col.T = CT.VarBinary; col.Len = 8000; break;
            case "uniqueidentifier": col.T = CT.Guid; break;
            default: Infer(col, rows, c); break;
        }
        // sizes the declared type cannot hold
        if (col.T == CT.Int && rows.Exists(r => r[c] is long l && (l > int.MaxValue || l < int.MinValue))) col.T = CT.BigInt;
        if (col.T == CT.NVarChar)
        {
            int max = rows.Select(r => r[c] == null ? 0 : Text(r[c]).Length).DefaultIfEmpty().Max();
            if (max > col.Len) col.Len = max <= 4000 ? 4000 : -1;
        }
        if (col.T == CT.VarBinary && rows.Exists(r => r[c] != null && Bytes(r[c]).Length > 8000)) col.Len = -1;
        for (int i = 0; i < rows.Count; i++) rows[i][c] = Value(col, rows[i][c]);
        return col;
    }

    // an expression: INTEGER gives int (bigint past its range), REAL gives decimal, text in the stored datetime
    // form gives datetime, other text nvarchar, BLOB varbinary
    static void Infer(Col col, List<object[]> rows, int c)
    {
        var vals = rows.Select(r => r[c]).Where(v => v != null).ToList();
        if (vals.Exists(v => v is byte[])) { col.T = CT.VarBinary; col.Len = 8000; }
        else if (vals.Exists(v => v is string))
        {
            col.T = vals.TrueForAll(v => v is string t && Stored.IsMatch(t)) ? CT.DateTime : CT.NVarChar;
            col.Len = 4000;
        }
        else if (vals.Exists(v => v is double))
        {
            col.T = CT.Decimal; col.Prec = 38;
            col.Scale = (byte)Math.Min(10, vals.Max(v => v is double x ? Scale(x) : 0));
        }
        else if (vals.Count > 0) col.T = CT.Int;
        else { col.T = CT.NVarChar; col.Len = 4000; }
    }

    static int Scale(double x)
    {
        try { return (decimal.GetBits((decimal)x)[3] >> 16) & 0xFF; } catch { return 0; }
    }

    static string Text(object v) => v switch { double d => d.ToString("R", Inv), byte[] b => Convert.ToBase64String(b), _ => Convert.ToString(v, Inv) };
    static byte[] Bytes(object v) => v as byte[] ?? System.Text.Encoding.UTF8.GetBytes(Text(v));

    static object Value(Col col, object v)
    {
        if (v == null) return null;
        try
        {
            switch (col.T)
            {
                case CT.Int: return v is string s ? int.TryParse(s.Trim(), NumberStyles.Any, Inv, out var i) ? i : null : (object)(int)Convert.ToDouble(v);
                case CT.BigInt: return v is string s2 ? long.TryParse(s2.Trim(), NumberStyles.Any, Inv, out var l) ? l : null : (object)(v is long ll ? ll : (long)Convert.ToDouble(v));
                case CT.SmallInt: return (short)Convert.ToDouble(v, Inv);
                case CT.TinyInt: return (byte)Convert.ToDouble(v, Inv);
                case CT.Bit: return v is string b ? (bool.TryParse(b.Trim(), out var bb) ? bb : b.Trim() != "0") : Convert.ToDouble(v) != 0;
                case CT.Decimal: return v is string ds ? decimal.TryParse(ds.Trim(), NumberStyles.Float, Inv, out var dm) ? dm : null : (object)Convert.ToDecimal(v);
                case CT.Float: return Convert.ToDouble(v, Inv);
                case CT.Real: return (float)Convert.ToDouble(v, Inv);
                case CT.DateTime: return Funcs.TryDate(v as string, out var dt) ? dt : null;
                case CT.NVarChar: return Text(v);
                case CT.VarBinary: return Bytes(v);
                case CT.Guid: return v is byte[] g && g.Length == 16 ? new Guid(g) : Guid.TryParse(Text(v), out var gg) ? gg : null;
            }
        }
        catch (Exception e) when (e is FormatException or OverflowException or InvalidCastException) { }
        return null;
    }
}
