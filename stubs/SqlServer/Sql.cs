// Stands in for SQL Server's T-SQL dialect: turns the T-SQL that the shop program and the server manager send
// into SQLite statements, rewriting only the forms their SQL uses and SQLite lacks. Works on a token tree
// (a bracketed group is one node), so nested selects are rewritten the same way as the outer one.
using System.Globalization;
using System.Text;

/// <summary>
/// Lexes a T-SQL batch into tokens, nests each parenthesised group under one token, splits the
/// result into statements, and turns each statement into a Stmt. A Stmt carries either SQLite text
/// or a Kind naming a command to be handled outside SQLite. Translate stores the column kinds it is
/// given in a thread-static map. The datetime, bit and text rewrites read that map, so on any
/// thread Translate must set it before they run.
/// </summary>
enum K { W, Q, S, N, V, O }   // word, quoted name, string literal, number, @variable, operator / group

sealed class T
{
    public K K;
    public string X;
    public bool Sp = true;       // whitespace before it
    public List<T> Kids;         // set for a "(...)" group
    public T(K k, string x, bool sp = true) { K = k; X = x; Sp = sp; }
    public static T Group(List<T> kids) => new T(K.O, "(") { Kids = kids };
    public bool Is(string w) => (K == K.W) && string.Equals(X, w, StringComparison.OrdinalIgnoreCase);
    public bool Op(string o) => K == K.O && Kids == null && X == o;
    public string Name => K == K.Q ? X.Substring(1, X.Length - 2) : X;
}

/// <summary>One statement of a batch, ready for SQLite or for the server itself.</summary>
sealed class Stmt
{
    public string Kind = "sql";   // sql, begin, commit, rollback, use, backup, restore, filelist, exec, kill, nocount, nop
    public string Text = "", Arg = "", Path = "";
    public string Verb = "";      // first word: select, insert, update, delete ...
    public bool On;               // SET NOCOUNT ON
    public List<string> Args = new();     // EXEC arguments: 'literal', @variable or number
    public List<string> Tables = new();   // tables made by CREATE TABLE (their datetime/bit columns get triggers)
    public List<string> Views = new();    // views over one table made by CREATE VIEW (they take UPDATE)
    public bool Ddl, SysDb, SysProc, SysFiles;
}

static class Sql
{
    // Column kinds by column name in the current database: 's' text, 'd' datetime, 'b' bit, 'n' other, '?' mixed.
    [ThreadStatic] static Dictionary<string, char> cols;

    public static List<Stmt> Translate(string sql, Dictionary<string, char> columns)
    {
        cols = columns ?? new();
        var res = new List<Stmt>();
        foreach (var st in Split(Nest(Lex(sql))))
        {
            if (st.Count == 0 || st[0].Is("go")) continue;
            res.Add(One(st));
        }
        return res;
    }

    // ---------- tokens ----------
    static List<T> Lex(string s)
    {
        var r = new List<T>();
        int i = 0; bool sp = false;
        while (i < s.Length)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { sp = true; i++; continue; }
            if (c == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; sp = true; continue; }
            if (c == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; sp = true; continue; }
            int st = i;
            K k;
            if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\''))
            {
                if (c != '\'') i++;
                int b = i++;
                while (i < s.Length && !(s[i] == '\'' && At(s, i + 1) != '\'')) i += s[i] == '\'' ? 2 : 1;
                if (i >= s.Length) throw new SqlErr(105, "Unclosed quotation mark after the character string '" + s.Substring(b + 1) + "'.");
                r.Add(new T(K.S, s.Substring(b, ++i - b), sp)); sp = false; continue;
            }
            // An unclosed [ or " name here runs to the end of the text without an error, unlike
            // SQL Server, which reports an unclosed quotation mark.
            if (c == '[') { int e = s.IndexOf(']', i); i = e < 0 ? s.Length : e + 1; k = K.Q; }
            else if (c == '"') { int e = s.IndexOf('"', i + 1); i = e < 0 ? s.Length : e + 1; k = K.Q; }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
            {
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(At(s, i + 1)) || ((At(s, i + 1) == '-' || At(s, i + 1) == '+') && char.IsDigit(At(s, i + 2))))) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
                k = K.N;
            }
            else if (Word(c) || c == '@' || c == '#')
            {
                i++;
                while (i < s.Length && (Word(s[i]) || s[i] == '@' || s[i] == '#')) i++;
                k = c == '@' ? K.V : K.W;
            }
            else
            {
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                i += two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" ? 2 : 1;
                k = K.O;
            }
            r.Add(new T(k, s.Substring(st, i - st), sp)); sp = false;
        }
        return r;
    }
    static char At(string s, int i) => i < s.Length ? s[i] : '\0';
    static bool Word(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$' || c > 0x2E80;

    static List<T> Nest(List<T> flat)
    {
        var stack = new Stack<List<T>>();
        var cur = new List<T>();
        foreach (var t in flat)
        {
            if (t.Op("(")) { var g = new T(K.O, "(", t.Sp) { Kids = new() }; cur.Add(g); stack.Push(cur); cur = g.Kids; }
            else if (t.Op(")")) { if (stack.Count == 0) throw new SqlErr(102, "Incorrect syntax near ')'."); cur = stack.Pop(); }
            else cur.Add(t);
        }
        if (stack.Count > 0) throw new SqlErr(102, "Incorrect syntax near '('.");
        return cur;
    }

    public static string Print(List<T> l)
    {
        var sb = new StringBuilder();
        Print(l, sb);
        return sb.ToString().Trim();
    }
    static void Print(List<T> l, StringBuilder sb)
    {
        foreach (var t in l)
        {
            if (t.Sp && sb.Length > 0 && sb[^1] != ' ') sb.Append(' ');
            if (t.Kids == null) { sb.Append(t.X); continue; }
            sb.Append('('); Print(t.Kids, sb); sb.Append(')');
        }
    }

    // Statements end at ';', at a line holding only GO, and, as T-SQL allows, where the next statement's first
    // word stands at the top level (INSERT after INSERT ... VALUES, SET IDENTITY_INSERT after CREATE TABLE ...).
    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase)
    { "insert", "update", "delete", "select", "set", "create", "alter", "drop", "truncate", "use", "backup", "restore", "commit", "rollback" };

    static List<List<T>> Split(List<T> l)
    {
        var res = new List<List<T>> { new() };
        foreach (var t in l)
        {
            var cur = res[^1];
            if (t.Op(";") || (t.Is("go") && t.Sp)) { res.Add(new()); continue; }
            if (cur.Count > 1 && t.K == K.W && Starts.Contains(t.X) && !(cur[^1].K == K.O && cur[^1].Kids == null) && !new[] { "on", "of", "for", "union", "all", "except", "intersect", "instead", "after", "as", "grant", "then", "else" }.Any(cur[^1].Is))
            {
                string v = cur[0].X.ToLowerInvariant(), n = t.X.ToLowerInvariant();
                bool brk = v switch
                {
                    "insert" => n != "select" || cur.Exists(x => x.Is("values")),
                    "update" => n != "set",
                    "select" or "delete" or "set" or "drop" or "truncate" => true,
                    "create" or "alter" => n != "select" && n != "set",
                    _ => false,
                };
                if (brk) res.Add(cur = new());
            }
            cur.Add(t);
        }
        return res;
    }

    static List<List<T>> Commas(List<T> l)
    {
        var r = new List<List<T>> { new() };
        foreach (var t in l) { if (t.Op(",")) r.Add(new()); else r[^1].Add(t); }
        return r;
    }
    static List<T> Join(List<List<T>> parts)
    {
        var r = new List<T>();
        for (int i = 0; i < parts.Count; i++) { if (i > 0) r.Add(new T(K.O, ",", false)); r.AddRange(parts[i]); }
        return r;
    }
    static T W(string x) => new T(K.W, x);
    static T Str(string v) => new T(K.S, "'" + v.Replace("'", "''") + "'");
    public static string Unquote(string lit) => lit.Substring(1, lit.Length - 2).Replace("''", "'");

    // ---------- one statement ----------
    static Stmt One(List<T> l)
    {
        var s = new Stmt { Verb = l[0].K == K.W ? l[0].X.ToLowerInvariant() : "" };
        string w1 = l.Count > 1 && l[1].K == K.W ? l[1].X.ToLowerInvariant() : "";
        switch (s.Verb)
        {
            case "begin" when w1 is "tran" or "transaction": s.Kind = "begin"; return s;
            case "commit": s.Kind = "commit"; return s;
            case "rollback": s.Kind = "rollback"; return s;
            case "use": s.Kind = "use"; s.Arg = l[1].Name; return s;
            case "set" when l.Count > 1 && l[1].K == K.W:
                s.Kind = w1 == "nocount" ? "nocount" : "nop";
                s.On = l.Count > 2 && l[2].Is("on");
                return s;
            case "backup" or "restore" when w1 == "database":
                {
                    s.Kind = s.Verb; s.Arg = l[2].K == K.S ? Unquote(l[2].X) : l[2].K == K.V ? l[2].X : l[2].Name;
                    int d = l.FindIndex(t => t.Is("disk"));
                    var p = d < 0 ? null : l.Skip(d).FirstOrDefault(t => t.K is K.S or K.V);
                    if (p == null) throw new SqlErr(102, "Incorrect syntax near '" + s.Verb.ToUpperInvariant() + "'.");
                    s.Path = p.K == K.S ? Unquote(p.X) : p.X;
                    return s;
                }
            case "kill" when l.Count == 2 && l[1].K == K.N: s.Kind = "kill"; s.Arg = l[1].X; return s;
            case "restore" when w1 == "filelistonly":
                {
                    var p = l.Skip(2).FirstOrDefault(t => t.K is K.S or K.V);
                    if (p == null) throw new SqlErr(102, "Incorrect syntax near 'FILELISTONLY'.");
                    s.Kind = "filelist"; s.Path = p.K == K.S ? Unquote(p.X) : p.X;
                    return s;
                }
            case "exec" or "execute" when l.Count > 1:
                Names(l);
                s.Kind = "exec"; s.Arg = l[1].Name.ToLowerInvariant();
                foreach (var a in Commas(l.Skip(2).ToList()).Where(a => a.Count > 0))
                    s.Args.Add(a.Count == 1 && a[0].K == K.S ? a[0].X : Print(a));
                return s;
        }
        if (s.Verb == "create" && w1 == "table") s.Tables.Add(CreateTable(l));
        s.Ddl = s.Verb is "create" or "alter" or "drop";
        // DELETE name WHERE ... (T-SQL lets FROM out)
        if (s.Verb == "delete" && l.Count > 1 && l[1].K is K.W or K.Q && !l[1].Is("from") && !l[1].Is("top")) l.Insert(1, W("FROM"));
        // UPDATE t SET t.col = ...: SQLite takes the bare column name
        if (s.Verb == "update")
        {
            int set = l.FindIndex(t => t.Is("set"));
            for (int i = set + 1; set > 0 && i + 3 < l.Count && !l[i].Is("where") && !l[i].Is("from"); i++)
                if ((i == set + 1 || l[i - 1].Op(",")) && l[i].K is K.W or K.Q && l[i + 1].Op(".") && l[i + 3].Op("=")) { l[i + 2].Sp = l[i].Sp; l.RemoveRange(i, 2); }
        }
        Fix(l, s);
        if (s.Verb == "create" && w1 == "view" && OneTable(l)) s.Views.Add(l[2].Name);
        s.Text = Print(l);
        return s;
    }

    // CREATE VIEW v AS SELECT ... FROM one table [WHERE ...], without DISTINCT, GROUP BY or UNION: SQL Server
    // updates its table through it
    static bool OneTable(List<T> l)
    {
        int f = l.FindIndex(t => t.Is("from")), w = l.FindIndex(t => t.Is("where"));
        if (f < 0 || l.Count(t => t.Is("select")) != 1 || l.Exists(t => t.Is("distinct") || t.Is("group") || t.Is("union") || t.Is("except") || t.Is("intersect"))) return false;
        var from = l.GetRange(f + 1, (w < 0 ? l.Count : w) - f - 1);
        return from.Count is > 0 and <= 3 && !from.Exists(t => t.Kids != null || t.Op(",") || t.Is("join"));
    }

    static readonly HashSet<string> CharTypes = new() { "nvarchar", "varchar", "nchar", "char", "text", "ntext", "sysname" };
    static readonly HashSet<string> DecTypes = new() { "decimal", "numeric", "money", "smallmoney" };

    // CREATE TABLE in SQL Server's form: IDENTITY keys become SQLite row ids, decimals keep REAL affinity,
    // text columns compare without case as SQL Server's default collation does; storage clauses go.
    static string CreateTable(List<T> l)
    {
        int g = l.FindIndex(t => t.Kids != null);
        if (g < 0) throw new SqlErr(102, "Incorrect syntax near 'TABLE'.");
        l.RemoveRange(g + 1, l.Count - g - 1);
        var items = Commas(l[g].Kids);
        string ident = null;
        // a computed column "name AS (column)" has that column's type, as on SQL Server
        var types = new Dictionary<string, List<T>>(StringComparer.OrdinalIgnoreCase);
        foreach (var it in items)
            if (it.Count > 1 && it[0].K is K.W or K.Q && it[1].K is K.W or K.Q && !it[1].Is("as"))
                types.TryAdd(it[0].Name, it.GetRange(1, it.Count > 2 && it[2].Kids != null ? 2 : 1));
        foreach (var it in items)
            if (it.Count == 3 && it[1].Is("as") && it[2].Kids is { Count: 1 } e && e[0].K is K.W or K.Q && types.TryGetValue(e[0].Name, out var ty))
                it.InsertRange(1, ty.Select(t => new T(t.K, t.X, t.Sp) { Kids = t.Kids == null ? null : new(t.Kids) }));
        foreach (var it in items)
        {
            Strip(it);
            if (it.Count < 2 || it[0].Is("constraint") || it[0].Is("primary") || it[0].Is("unique") || it[0].Is("foreign") || it[0].Is("check") || it[0].Is("index")) continue;
            int id = it.FindIndex(t => t.Is("identity"));
            if (it[1].K == K.Q) it[1] = new T(K.W, it[1].Name);
            // Decimal and money columns get REAL affinity, so their values are binary floating
            // point here rather than SQL Server's exact decimals. Character lengths stay in the
            // text, but SQLite does not enforce them, whereas SQL Server by default rejects a
            // longer value.
            string type = it[1].X.ToLowerInvariant();
            bool args = it.Count > 2 && it[2].Kids != null;
            if (args && it[2].Kids.Count == 1 && it[2].Kids[0].Is("max")) { it.RemoveAt(2); args = false; }
            if (id > 0)
            {
                ident = it[0].Name;
                // The IDENTITY(seed, increment) arguments are dropped, so keys come from SQLite's
                // AUTOINCREMENT, starting at 1 and stepping by 1. SQL Server honours the given
                // seed and increment.
                if (id + 1 < it.Count && it[id + 1].Kids != null) it.RemoveAt(id + 1);
                it.RemoveAt(id);
                RemoveWords(it, "primary", "key");
                it.RemoveRange(1, args ? 2 : 1);
                it.InsertRange(1, new[] { W("INTEGER"), W("PRIMARY"), W("KEY"), W("AUTOINCREMENT") });
            }
            else if (DecTypes.Contains(type)) it.Insert(2, W("real"));
            else if (CharTypes.Contains(type))
                it.InsertRange(args ? 3 : 2, new[] { W("COLLATE"), W("NOCASE") });
        }
        // a separate PRIMARY KEY on the identity column is already said by INTEGER PRIMARY KEY
        items.RemoveAll(it =>
        {
            int p = it.FindIndex(t => t.Is("primary"));
            if (p < 0 || it[0].K != K.W || !(it[0].Is("constraint") || it[0].Is("primary"))) return false;
            var keys = it.Find(t => t.Kids != null)?.Kids;
            return ident != null && keys != null && keys.Count(t => t.K is K.W or K.Q) >= 1 && keys[0].Name.Equals(ident, StringComparison.OrdinalIgnoreCase) && !keys.Exists(t => t.Op(","));
        });
        l[g].Kids = Join(items);
        Names(l);
        return l[l.FindIndex(t => t.Kids != null) - 1].Name;
    }

    // storage clauses of SQL Server that SQLite has no use for
    static void Strip(List<T> it)
    {
        for (int i = 0; i < it.Count; i++)
        {
            // Explicit COLLATE clauses are removed, and text columns then get NOCASE. A column
            // declared with a case-sensitive collation therefore compares without case here,
            // unlike on SQL Server.
            if (it[i].Is("collate") && i + 1 < it.Count) { it.RemoveRange(i--, 2); continue; }
            if (it[i].Is("clustered") || it[i].Is("nonclustered") || it[i].Is("rowguidcol")) { it.RemoveAt(i--); continue; }
            if (it[i].Is("with") && i + 1 < it.Count && it[i + 1].Kids != null) { it.RemoveRange(i--, 2); continue; }
            if (it[i].Is("on") && i + 1 < it.Count && (it[i + 1].Is("primary") || it[i + 1].Name.Equals("primary", StringComparison.OrdinalIgnoreCase))) { it.RemoveRange(i--, 2); continue; }
            if (it[i].Is("not") && i + 2 < it.Count && it[i + 1].Is("for") && it[i + 2].Is("replication")) { it.RemoveRange(i--, 3); continue; }
            if (it[i].Kids != null) Strip(it[i].Kids);
        }
    }
    static void RemoveWords(List<T> l, params string[] w) => l.RemoveAll(t => w.Any(t.Is));

    // ---------- the general rewrites, inner groups first ----------
    static void Fix(List<T> l, Stmt s)
    {
        foreach (var t in l) if (t.Kids != null) Fix(t.Kids, s);
        Names(l);
        if (l.Exists(t => t.Is("sysdatabases"))) s.SysDb = true;
        if (l.Exists(t => t.Is("sysprocesses"))) s.SysProc = true;
        if (l.Exists(t => t.Is("sysaltfiles"))) s.SysFiles = true;
        Calls(l);
        Top(l);
        Alias(l);
        Concat(l);
        Amp(l);
        Literals(l);
    }

    // & between two strings: SQL Server refuses it (SQLite would take both as numbers and answer 0)
    static void Amp(List<T> l)
    {
        for (int i = 1; i + 1 < l.Count; i++)
            if (l[i].Op("&") && Operand(l, i - 1, -1) is var a && Operand(l, i + 1, 1) is var b && IsText(a) && IsText(b))
                throw new SqlErr(402, $"The data types {TypeName(a)} and {TypeName(b)} are incompatible in the '&' operator.");
    }
    static List<T> Operand(List<T> l, int j, int dir)
    {
        int a = dir < 0 && l[j].Kids != null && j > 0 && l[j - 1].K == K.W && !IsBound(l[j - 1]) ? j - 1
            : dir < 0 && j >= 2 && l[j - 1].Op(".") ? j - 2 : j;
        int e = dir > 0 && l[j].K == K.W && j + 1 < l.Count && l[j + 1].Kids != null ? j + 1
            : dir > 0 && j + 2 < l.Count && l[j + 1].Op(".") ? j + 2 : j;
        return l.GetRange(a, e - a + 1);
    }
    static string TypeName(List<T> o) => o.Count == 1 && o[0].K == K.S ? "varchar" : "nvarchar";

    // dbo. and database prefixes, sys.databases, ISNULL, @@IDENTITY
    static void Names(List<T> l)
    {
        for (int i = 0; i < l.Count; i++)
        {
            var t = l[i];
            if ((t.K is K.W or K.Q) && t.Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < l.Count && l[i + 1].Op("."))
            {
                bool sp = t.Sp;
                l.RemoveRange(i, 2);
                if (i >= 2 && l[i - 1].Op(".") && l[i - 2].K is K.W or K.Q) { sp = l[i - 2].Sp; l.RemoveRange(i - 2, 2); i -= 2; }
                if (i < l.Count) l[i].Sp = sp;
                i--; continue;
            }
            if ((t.K is K.W or K.Q) && i + 3 < l.Count && l[i + 1].Op(".") && l[i + 2].Op(".")) { l[i + 3].Sp = t.Sp; l.RemoveRange(i, 3); i--; continue; }
            if (t.Is("sys") && i + 2 < l.Count && l[i + 1].Op(".") && l[i + 2].Is("databases")) { l.RemoveRange(i, 3); l.Insert(i, new T(K.W, "sysdatabases", t.Sp)); continue; }
            if (t.Is("isnull") && i + 1 < l.Count && l[i + 1].Kids != null) t.X = "ifnull";
            // table hints: WITH (NOLOCK), WITH (INDEX (...))
            if (t.Is("with") && i + 1 < l.Count && l[i + 1].Kids is { Count: > 0 } h && Hints.Contains(h[0].X)) { l.RemoveRange(i--, 2); continue; }
            if (t.K == K.V && t.X.Equals("@@spid", StringComparison.OrdinalIgnoreCase)) t.X = "@__spid";
            if (t.K == K.V && t.X.Equals("@@identity", StringComparison.OrdinalIgnoreCase))
            {
                l[i] = new T(K.W, "last_insert_rowid", t.Sp);
                l.Insert(i + 1, new T(K.O, "(", false) { Kids = new() });
            }
        }
    }

    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
    { "nolock", "rowlock", "index", "readpast", "updlock", "holdlock", "tablock", "tablockx", "xlock", "paglock", "readuncommitted", "readcommitted", "serializable", "repeatableread" };

    // CONVERT(type, x[, style]) and CAST(x AS type) become tsql_convert('type', x[, style]);
    // the unit of DATEDIFF/DATEADD/DATEPART/DATENAME becomes a string.
    static void Calls(List<T> l)
    {
        for (int i = 0; i + 1 < l.Count; i++)
        {
            var g = l[i + 1].Kids;
            if (g == null || l[i].K != K.W || g.Count == 0) continue;
            if (l[i].Is("convert"))
            {
                var a = Commas(g);
                a[0] = new() { Str(Print(a[0]).Replace(" ", "").ToLowerInvariant()) };
                l[i + 1].Kids = Join(a); l[i].X = "tsql_convert";
            }
            else if (l[i].Is("cast"))
            {
                int @as = g.FindLastIndex(t => t.Is("as"));
                if (@as < 0) continue;
                var type = Print(g.GetRange(@as + 1, g.Count - @as - 1)).Replace(" ", "").ToLowerInvariant();
                var e = g.GetRange(0, @as);
                l[i + 1].Kids = Join(new() { new() { Str(type) }, e }); l[i].X = "tsql_convert";
            }
            else if ((l[i].Is("datediff") || l[i].Is("dateadd") || l[i].Is("datepart") || l[i].Is("datename")) && g[0].K == K.W)
                g[0] = Str(g[0].X.ToLowerInvariant());
        }
    }

    // SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n at the end of that select.
    static void Top(List<T> l)
    {
        for (int i = 0; i < l.Count; i++)
        {
            if (!l[i].Is("select")) continue;
            int j = i + 1;
            if (j < l.Count && (l[j].Is("distinct") || l[j].Is("all"))) j++;
            if (j + 1 >= l.Count || !l[j].Is("top")) continue;
            var n = l[j + 1];
            l.RemoveRange(j, 2);
            // TOP n PERCENT loses both TOP and its number, with no LIMIT added, so every row comes
            // back. SQL Server returns only that percentage of rows.
            if (j < l.Count && l[j].Is("percent")) { l.RemoveAt(j); continue; }
            // WITH TIES is dropped, so rows tied with the last one are cut at n. SQL Server
            // returns those tied rows as well.
            if (j < l.Count && l[j].Is("with") && j + 1 < l.Count && l[j + 1].Is("ties")) l.RemoveRange(j, 2);
            n.Sp = true;
            l.Add(W("LIMIT")); l.Add(n);
        }
    }

    static readonly string[] ListEnd = { "from", "into", "where", "union", "order", "group", "having", "except", "intersect" };

    // T-SQL's "SELECT name = expr" becomes "SELECT expr AS name".
    static void Alias(List<T> l)
    {
        for (int i = 0; i < l.Count; i++)
        {
            if (!l[i].Is("select")) continue;
            int a = i + 1;
            if (a < l.Count && (l[a].Is("distinct") || l[a].Is("all"))) a++;
            int e = a;
            while (e < l.Count && !ListEnd.Any(l[e].Is) && !l[e].Is("select")) e++;
            var items = Commas(l.GetRange(a, e - a));
            bool any = false;
            foreach (var it in items)
                if (it.Count >= 3 && it[0].K is K.W or K.Q && it[1].Op("=") && !it[0].Is("case"))
                {
                    var name = it[0]; it.RemoveRange(0, 2);
                    it[0].Sp = true; name.Sp = true;
                    it.Add(W("AS")); it.Add(name); any = true;
                }
            if (!any) continue;
            l.RemoveRange(a, e - a); l.InsertRange(a, Join(items));
        }
    }

    static readonly HashSet<string> Bound = new(StringComparer.OrdinalIgnoreCase)
    {
        "select", "from", "where", "and", "or", "not", "as", "on", "then", "else", "when", "end", "case", "by", "having",
        "like", "in", "is", "between", "union", "all", "distinct", "values", "set", "into", "join", "order", "group",
        "limit", "exists", "asc", "desc", "inner", "outer", "cross", "update", "insert", "delete", "top", "escape",
    };
    static bool IsBound(T t) => t.K == K.W ? Bound.Contains(t.X) : t.K == K.O && t.Kids == null && t.X is "," or "=" or "<" or ">" or "<=" or ">=" or "<>" or "!=" or "!<" or "!>";

    static readonly HashSet<string> StrFuncs = new(StringComparer.OrdinalIgnoreCase)
    { "ltrim", "rtrim", "trim", "left", "right", "substring", "replace", "upper", "lower", "concat", "char", "nchar", "space", "replicate", "str", "datename", "newid" };

    // + between strings becomes ||; a run of + joins strings when one of its operands is known to be text.
    static void Concat(List<T> l)
    {
        int s = 0;
        for (int i = 0; i <= l.Count; i++)
        {
            if (i < l.Count && !IsBound(l[i])) continue;
            if (i > s && l.Skip(s).Take(i - s).Any(t => t.Op("+")))
            {
                var ops = new List<List<T>> { new() };
                foreach (var t in l.GetRange(s, i - s)) { if (t.Op("+")) ops.Add(new()); else ops[^1].Add(t); }
                if (!ops.Exists(o => o.Count == 0) && ops.Exists(IsText))
                {
                    var r = new List<T>();
                    for (int k = 0; k < ops.Count; k++)
                    {
                        if (k > 0) r.Add(new T(K.O, "||"));
                        if (ops[k].Count == 1) r.Add(ops[k][0]);
                        else { bool sp = ops[k][0].Sp; ops[k][0].Sp = false; r.Add(new T(K.O, "(", sp) { Kids = ops[k] }); }
                    }
                    l.RemoveRange(s, i - s); l.InsertRange(s, r);
                    i = s + r.Count;
                }
            }
            s = i + 1;
        }
    }

    static bool IsText(List<T> o)
    {
        if (o.Count == 1)
        {
            var t = o[0];
            if (t.K == K.S) return true;
            if (t.Kids != null)
            {
                var g = t.Kids;
                if (g.Count > 0 && g[0].Is("select"))
                {
                    int a = 1;
                    while (a < g.Count && (g[a].Is("distinct") || g[a].Is("all"))) a++;
                    int e = a;
                    while (e < g.Count && !g[e].Op(",") && !ListEnd.Any(g[e].Is)) e++;
                    int asAt = g.FindIndex(a, e - a, x => x.Is("as"));
                    return IsText(g.GetRange(a, (asAt < 0 ? e : asAt) - a));
                }
                return g.Exists(x => x.Op("||")) || IsText(g);
            }
            return (t.K is K.W or K.Q) && Kind(t) == 's';
        }
        if (o.Count == 3 && o[1].Op(".") && o[2].K is K.W or K.Q) return Kind(o[2]) == 's';
        if (o.Count == 2 && o[0].K == K.W && o[1].Kids != null)
        {
            if (StrFuncs.Contains(o[0].X)) return true;
            var a = Commas(o[1].Kids);
            if (o[0].Is("tsql_convert")) return a[0].Count == 1 && a[0][0].K == K.S && CharTypes.Contains(Unquote(a[0][0].X).Split('(')[0]);
            if (o[0].Is("ifnull") || o[0].Is("coalesce")) return a.Exists(IsText);
        }
        return false;
    }

    static char Kind(T t) => cols.TryGetValue(t.Name.ToLowerInvariant(), out var k) ? k : ' ';

    // A string compared with a datetime column is written as the stand-in stores datetimes; 'true'/'false'
    // compared with a bit column become 1/0.
    static void Literals(List<T> l)
    {
        for (int i = 0; i < l.Count; i++)
        {
            if (l[i].K != K.S) continue;
            char k = ' ';
            if (i >= 2 && IsCmp(l[i - 1])) k = KindBefore(l, i - 2);
            else if (i + 2 < l.Count && IsCmp(l[i + 1])) k = KindAfter(l, i + 2);
            else if (i >= 2 && l[i - 1].Is("between")) k = KindBefore(l, i - 2);
            else if (i >= 4 && l[i - 1].Is("and") && l[i - 3].Is("between")) k = KindBefore(l, i - 4);
            string v = Unquote(l[i].X);
            if (k == 'd' && Funcs.TryDate(v, out var d)) l[i].X = "'" + Funcs.Dt(d) + "'";
            if (k == 'b' && (v.Equals("true", StringComparison.OrdinalIgnoreCase) || v.Equals("false", StringComparison.OrdinalIgnoreCase)))
                l[i] = new T(K.N, v.Length == 4 ? "1" : "0", l[i].Sp);
        }
    }
    static bool IsCmp(T t) => t.K == K.O && t.Kids == null && t.X is "=" or "<" or ">" or "<=" or ">=" or "<>" or "!=";
    static char KindBefore(List<T> l, int j)
    {
        var t = l[j];
        if (t.Kids != null) return j >= 1 && l[j - 1].K == K.W ? FuncKind(l[j - 1], t) : ' ';
        return t.K is K.W or K.Q ? Kind(t) : ' ';
    }
    static char KindAfter(List<T> l, int j)
    {
        var t = l[j];
        if (t.K == K.W && j + 1 < l.Count && l[j + 1].Kids != null) return FuncKind(t, l[j + 1]);
        if (t.K is K.W or K.Q && j + 2 < l.Count && l[j + 1].Op(".")) return Kind(l[j + 2]);
        return t.K is K.W or K.Q ? Kind(t) : ' ';
    }
    static char FuncKind(T f, T g)
    {
        if (f.Is("getdate") || f.Is("dateadd")) return 'd';
        if (f.Is("tsql_convert") && g.Kids.Count > 0 && g.Kids[0].K == K.S && Unquote(g.Kids[0].X).StartsWith("date")) return 'd';
        return ' ';
    }
}

sealed class SqlErr : Exception
{
    public readonly int Number;
    public SqlErr(int n, string m) : base(m) { Number = n; }
}
