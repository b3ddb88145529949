// Stands in for the T-SQL built-in functions that SQLite lacks (GETDATE, LEN, CONVERT, DATEDIFF ...), registered
// on every SQLite connection, and for SQL Server's datetime text forms. Datetimes are stored as
// 'yyyy-MM-dd HH:mm:ss.fff' so that they sort and compare as text.
using System.Globalization;
using Microsoft.Data.Sqlite;

static class Funcs
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    /// <summary>
    /// The milliseconds are kept exactly as given, unlike SQL Server's datetime, which rounds them
    /// to steps of .000, .003 or .007 second.
    /// </summary>
    public static string Dt(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

    static readonly string[] Formats =
    {
        "yyyy-M-d", "yyyy-M-d H:m", "yyyy-M-d H:m:s", "yyyy-M-d H:m:s.FFFFFFF", "yyyy-M-dTH:m:s", "yyyy-M-dTH:m:s.FFFFFFF",
        "yyyy/M/d", "yyyy/M/d H:m", "yyyy/M/d H:m:s", "yyyy/M/d H:m:s.FFFFFFF", "yyyy.M.d", "yyyy.M.d H:m:s",
        "yyyyMMdd", "yyyyMMdd H:m:s", "M/d/yyyy", "M/d/yyyy H:m:s", "M/d/yyyy h:m:s tt", "M/d/yyyy h:m tt",
        "yyyy/M/d h:m:s tt", "yyyy-M-d h:m:s tt", "yyyy年M月d日", "yyyy年M月d日 H:m:s", "MMM d yyyy h:mmtt", "H:m:s", "H:m",
    };

    public static bool TryDate(object v, out DateTime d)
    {
        d = default;
        if (v is not string s) return false;
        s = System.Text.RegularExpressions.Regex.Replace(s.Trim(), @"\s+", " ");
        if (!DateTime.TryParseExact(s, Formats, Inv, DateTimeStyles.NoCurrentDateDefault, out d)) return false;
        if (d.Year == 1) d = new DateTime(1900, 1, 1).Add(d.TimeOfDay);
        return true;
    }

    static DateTime Date(object v, string fn)
    {
        if (v is string s && TryDate(s, out var d)) return d;
        if (v is long or double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
        throw new Exception($"Conversion failed when converting date and/or time from character string ('{v}') in {fn}.");
    }

    static bool Null(object v) => v == null || v is DBNull;

    // rows written through a view by its INSTEAD OF trigger (Server.ViewTriggers) in the running statement
    [ThreadStatic] public static long ViewRows;

    public static void Register(SqliteConnection c)
    {
        c.CreateFunction("getdate", () => Dt(DateTime.Now), false);
        c.CreateFunction("len", (object v) => Null(v) ? null : (object)(long)Convert.ToString(v, Inv).TrimEnd(' ').Length, true);
        c.CreateFunction("left", (object v, long n) => Null(v) ? null : Text(v)[..(int)Math.Min(n, Text(v).Length)], true);
        c.CreateFunction("right", (object v, long n) => Null(v) ? null : Text(v)[Math.Max(0, Text(v).Length - (int)n)..], true);
        c.CreateFunction("year", (object v) => Null(v) ? null : (object)(long)Date(v, "YEAR").Year, true);
        c.CreateFunction("month", (object v) => Null(v) ? null : (object)(long)Date(v, "MONTH").Month, true);
        c.CreateFunction("day", (object v) => Null(v) ? null : (object)(long)Date(v, "DAY").Day, true);
        c.CreateFunction("datepart", (string u, object v) => Null(v) ? null : (object)Part(u, Date(v, "DATEPART")), true);
        c.CreateFunction("dateadd", (string u, long n, object v) => Null(v) ? null : Dt(Add(u, n, Date(v, "DATEADD"))), true);
        c.CreateFunction("datediff", (string u, object a, object b) => Null(a) || Null(b) ? null : (object)Diff(u, Date(a, "DATEDIFF"), Date(b, "DATEDIFF")), true);
        c.CreateFunction("tsql_dt", (object v) => v is string s && TryDate(s, out var d) ? Dt(d) : v, true);
        c.CreateFunction("tsql_bit", (object v) => Bit(v), true);
        c.CreateFunction("tsql_row", () => ++ViewRows, false);
        c.CreateFunction("like", (string p, object v) => Like(p, v, null), true);
        c.CreateFunction("like", (string p, object v, string e) => Like(p, v, e), true);
        c.CreateFunction("tsql_convert", (object[] a) => Convert3((string)a[0], a[1], a.Length > 2 && !Null(a[2]) ? Convert.ToInt32(a[2]) : -1), true);
    }

    // what SQL Server stores in a bit column: 'true'/'false', '' as 0, any other number as 1
    static object Bit(object v)
    {
        if (v is string s)
        {
            s = s.Trim();
            if (bool.TryParse(s, out var b)) return b ? 1L : 0L;
            if (s == "") return 0L;
            if (!double.TryParse(s, NumberStyles.Float, Inv, out var n)) return v;
            v = n;
        }
        return v is long or double ? (Convert.ToDouble(v) != 0 ? 1L : 0L) : v;
    }

    // LIKE as SQL Server reads it: % _ [abc] [a-z] [^abc], without case
    static readonly System.Collections.Concurrent.ConcurrentDictionary<string, System.Text.RegularExpressions.Regex> likes = new();
    static object Like(string p, object v, string esc)
    {
        if (p == null || Null(v)) return null;
        var re = likes.GetOrAdd(p + "\0" + esc, _ =>
        {
            var sb = new System.Text.StringBuilder("^");
            for (int i = 0; i < p.Length; i++)
            {
                char ch = p[i];
                int close = ch == '[' ? p.IndexOf(']', i + 2) : -1;
                if (esc != null && esc.Length == 1 && ch == esc[0] && i + 1 < p.Length) sb.Append(System.Text.RegularExpressions.Regex.Escape(p[++i].ToString()));
                else if (ch == '%') sb.Append(".*");
                else if (ch == '_') sb.Append('.');
                else if (close > 0)
                {
                    string set = p.Substring(i + 1, close - i - 1);
                    bool not = set.StartsWith('^');
                    if (not) set = set[1..];
                    sb.Append(not ? "[^" : "[").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                    i = close;
                }
                else sb.Append(System.Text.RegularExpressions.Regex.Escape(ch.ToString()));
            }
            // The pattern always ignores case. SQL Server instead follows the collation of the
            // column or database, so a case-sensitive collation there can give a different match.
            return new System.Text.RegularExpressions.Regex(sb.Append('$').ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
        });
        return re.IsMatch(Text(v)) ? 1L : 0L;
    }

    static string Text(object v) => v is double d ? d.ToString(Inv) : Convert.ToString(v, Inv);

    /// <summary>
    /// Weekday and week always count Sunday as the first day: a Sunday gives weekday 1, and the
    /// week number rises at each Sunday. SQL Server follows the session's SET DATEFIRST instead,
    /// and matches this only under the default setting of 7.
    /// </summary>
    static long Part(string u, DateTime d) => u switch
    {
        "year" or "yy" or "yyyy" => d.Year,
        "quarter" or "qq" or "q" => (d.Month + 2) / 3,
        "month" or "mm" or "m" => d.Month,
        "dayofyear" or "dy" or "y" => d.DayOfYear,
        "day" or "dd" or "d" => d.Day,
        "week" or "wk" or "ww" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
        "weekday" or "dw" => (int)d.DayOfWeek + 1,
        "hour" or "hh" => d.Hour,
        "minute" or "mi" or "n" => d.Minute,
        "second" or "ss" or "s" => d.Second,
        "millisecond" or "ms" => d.Millisecond,
        _ => throw new Exception($"'{u}' is not a recognized datepart option."),
    };

    static DateTime Add(string u, long n, DateTime d) => u switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n),
        "quarter" or "qq" or "q" => d.AddMonths(3 * (int)n),
        "month" or "mm" or "m" => d.AddMonths((int)n),
        "day" or "dd" or "d" or "dayofyear" or "dy" or "y" or "weekday" or "dw" => d.AddDays(n),
        "week" or "wk" or "ww" => d.AddDays(7 * n),
        "hour" or "hh" => d.AddHours(n),
        "minute" or "mi" or "n" => d.AddMinutes(n),
        "second" or "ss" or "s" => d.AddSeconds(n),
        "millisecond" or "ms" => d.AddMilliseconds(n),
        _ => throw new Exception($"'{u}' is not a recognized dateadd option."),
    };

    // DATEDIFF counts the boundaries crossed between the two dates, as SQL Server does.
    static long Diff(string u, DateTime a, DateTime b) => u switch
    {
        "year" or "yy" or "yyyy" => b.Year - a.Year,
        "quarter" or "qq" or "q" => (b.Year - a.Year) * 4 + (b.Month + 2) / 3 - (a.Month + 2) / 3,
        "month" or "mm" or "m" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "day" or "dd" or "d" or "dayofyear" or "dy" or "y" => (b.Date - a.Date).Days,
        "week" or "wk" or "ww" => ((b.Date - a.Date).Days + (int)a.DayOfWeek - (int)b.DayOfWeek) / 7,
        "hour" or "hh" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
        "minute" or "mi" or "n" => (Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
        "second" or "ss" or "s" => (Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
        "millisecond" or "ms" => (long)(b - a).TotalMilliseconds,
        _ => throw new Exception($"'{u}' is not a recognized datediff option."),
    };
    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    // CONVERT(type, value[, style]) for the types and date styles the program uses.
    static object Convert3(string type, object v, int style)
    {
        if (Null(v)) return null;
        string t = type.Split('(')[0];
        int len = type.Contains('(') && int.TryParse(type.Split('(', ')')[1].Split(',')[0], out var n) ? n : -1;
        switch (t)
        {
            case "int" or "bigint" or "smallint" or "tinyint":
                if (v is long) return v;
                if (v is double dv) return (long)Math.Truncate(dv);
                if (long.TryParse(Text(v).Trim(), NumberStyles.Integer, Inv, out var l)) return l;
                throw new Exception($"Conversion failed when converting the {(v is string ? "nvarchar" : "varbinary")} value '{Text(v)}' to data type {t}.");
            case "decimal" or "numeric" or "money" or "smallmoney" or "float" or "real":
                if (v is long or double)
                {
                    double x = Convert.ToDouble(v);
                    int sc = type.Contains(',') && int.TryParse(type.Split(',')[1].TrimEnd(')'), out var s2) ? s2 : t.Contains("money") ? 4 : t is "float" or "real" ? -1 : 0;
                    return sc >= 0 ? Math.Round(x, sc, MidpointRounding.AwayFromZero) : x;
                }
                if (double.TryParse(Text(v).Trim(), NumberStyles.Float, Inv, out var dd)) return Convert3(type, dd, style);
                throw new Exception($"Error converting data type nvarchar to {t}.");
            case "bit":
                return Bit(v) is long b ? b : throw new Exception($"Conversion failed when converting the nvarchar value '{v}' to data type bit.");
            case "datetime" or "smalldatetime" or "datetime2":
                return Dt(Date(v, "CONVERT"));
            case "date":
                return Dt(Date(v, "CONVERT").Date);
            case "nvarchar" or "varchar" or "nchar" or "char" or "text" or "ntext":
                string r = v is string ds && ds.Length == 23 && TryDate(ds, out var d) ? DateText(d, style) : Text(v);
                if (len < 0 && type.Contains('(') == false) len = 30;
                return len > 0 && r.Length > len ? r[..len] : r;
            default:
                return v;
        }
    }

    /// <summary>
    /// The default branch pads a one-digit day with an extra space but leaves the hour unpadded,
    /// giving "Jan  5 2024 3:04PM". SQL Server's style 0 pads a one-digit hour as well, giving "Jan
    /// 5 2024  3:04PM".
    /// </summary>
    static string DateText(DateTime d, int style) => style switch
    {
        20 or 120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv),
        21 or 121 or 25 => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
        23 => d.ToString("yyyy-MM-dd", Inv),
        102 => d.ToString("yyyy.MM.dd", Inv),
        111 => d.ToString("yyyy/MM/dd", Inv),
        112 => d.ToString("yyyyMMdd", Inv),
        8 or 108 or 24 => d.ToString("HH:mm:ss", Inv),
        101 => d.ToString("MM/dd/yyyy", Inv),
        126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
        _ => d.ToString("MMM d yyyy h:mmtt", Inv).Replace(" " + d.Day + " ", (d.Day < 10 ? "  " : " ") + d.Day + " "),
    };
}
