// Stands in for Microsoft SQL Server, which does not exist on these machines: a TDS listener on 127.0.0.1 that
// answers System.Data.SqlClient (as Mono ships it) and runs each statement on SQLite, one file per database
// name under a data folder, made from the T-SQL schema file the first time that name is opened.
// Usage: SqlServerStandIn <port> <data folder> <schema file>
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

// Runs a TDS listener on the loopback address that takes each client on its own background thread
// with a session id counting up from 51, then translates every batch or sp_executesql call to
// SQLite and runs it on one file per database. Server owns the files, a generation counter per
// database and the cached column kinds. Session keeps its connection, current database and open
// transaction, and reopens its connection when that database's generation has moved on.
if (args.Length < 3) { Console.Error.WriteLine("usage: SqlServerStandIn <port> <data folder> <schema file>"); return 2; }
var srv = new Server(Path.GetFullPath(args[1]), Path.GetFullPath(args[2]));
Directory.CreateDirectory(srv.Data);
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.Error.WriteLine($"SQL Server stand-in on 127.0.0.1:{args[0]}, data in {srv.Data}");
for (int spid = 51; ; spid++)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    var s = new Session(srv, client, spid);
    new Thread(s.Run) { IsBackground = true }.Start();
}

/// <summary>The databases: where their files are, how a new one is made, what their columns are.</summary>
sealed class Server
{
    public readonly string Data, Schema;
    public static readonly string[] SystemDbs = { "master", "tempdb", "model", "msdb" };
    public static readonly bool Trace = Environment.GetEnvironmentVariable("STANDIN_TRACE") == "1";
    readonly Dictionary<string, int> gens = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, Dictionary<string, char>> kinds = new();

    public Server(string data, string schema) { Data = data; Schema = schema; }

    // database names keep the case they were made with and are looked up without it
    public string PathOf(string db) =>
        Directory.GetFiles(Data, "*.db").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(db, StringComparison.OrdinalIgnoreCase))
        ?? Path.Combine(Data, db + ".db");
    public bool Exists(string db) => SystemDbs.Contains(db, StringComparer.OrdinalIgnoreCase) || File.Exists(PathOf(db));
    public IEnumerable<string> UserDbs() => Directory.GetFiles(Data, "*.db").Select(f => Path.GetFileNameWithoutExtension(f))
        .Where(n => !SystemDbs.Contains(n, StringComparer.OrdinalIgnoreCase) && !Detached(n)).OrderBy(n => n, StringComparer.Ordinal);
    // sp_detach_db leaves the file where it is, marked; sp_attach_db takes the mark away
    public bool Detached(string db) => File.Exists(PathOf(db) + ".detached");
    public readonly Dictionary<int, Session> Sessions = new();
    public int DbId(string db)
    {
        int i = SystemDbs.Concat(UserDbs()).ToList().FindIndex(n => n.Equals(db, StringComparison.OrdinalIgnoreCase));
        // Ids come from a name's position in the sorted list of system and attached user
        // databases, so attaching or detaching one shifts the ids of those after it, unlike SQL
        // Server, where a database keeps its id.
        return i < 0 ? 0 : i + 1;
    }
    public int Gen(string db) { lock (gens) return gens.GetValueOrDefault(db); }
    public void Bump(string db) { lock (gens) gens[db] = Gen(db) + 1; lock (kinds) kinds.Remove(PathOf(db)); }

    public SqliteConnection Open(string db)
    {
        if (db.Length == 0 || db.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || db.StartsWith('.'))
            throw new SqlErr(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        lock (this)
        {
            string path = PathOf(db);
            if (Detached(db)) throw new SqlErr(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
            bool fresh = !File.Exists(path);
            var c = new SqliteConnection($"Data Source={path};Pooling=False");
            c.Open();
            Funcs.Register(c);
            c.CreateFunction("db_id", (string n) => DbId(n) is int i && i > 0 ? (object)(long)i : null, false);
            Exec(c, "PRAGMA busy_timeout=15000");
            // Opening a name that has no file creates the database from the schema, unlike SQL
            // Server, which refuses a database that does not exist; only a detached mark or a name
            // unfit for a file name gives 911.
            if (fresh && !SystemDbs.Contains(db, StringComparer.OrdinalIgnoreCase)) MakeSchema(c, db);
            return c;
        }
    }

    // A new database: every statement of the schema file, translated; a failing one is reported and skipped.
    void MakeSchema(SqliteConnection c, string db)
    {
        List<Stmt> list;
        try { list = Sql.Translate(File.ReadAllText(Schema), new()); }
        catch (Exception e) { Console.Error.WriteLine($"schema {Schema}: {e.Message}"); return; }
        Exec(c, "BEGIN");
        foreach (var s in list.Where(s => s.Kind == "sql"))
        {
            try { Exec(c, s.Text); foreach (var t in s.Tables) Triggers(c, t); foreach (var v in s.Views) ViewTriggers(c, v); }
            catch (Exception e) { Console.Error.WriteLine($"schema of {db}: {e.Message}\n  in: {s.Text}"); }
        }
        Exec(c, "COMMIT");
        Console.Error.WriteLine($"database {db} made from {Schema}");
    }

    public static void Exec(SqliteConnection c, string sql, params (string, object)[] ps)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v);
        cmd.ExecuteNonQuery();
    }

    // datetime and bit columns are kept in one form (see Funcs) whatever text the program writes into them
    public static void Triggers(SqliteConnection c, string table)
    {
        var cols = new List<(string, string)>();
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "select name, lower(type) from pragma_table_info(@t)";
            cmd.Parameters.AddWithValue("@t", table);
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                string type = r.GetString(1);
                if (type.StartsWith("date") || type.StartsWith("smalldatetime")) cols.Add((r.GetString(0), "tsql_dt"));
                else if (type == "bit") cols.Add((r.GetString(0), "tsql_bit"));
            }
        }
        if (cols.Count == 0) return;
        string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
        string when = string.Join(" OR ", cols.Select(x => $"NEW.{Q(x.Item1)} IS NOT {x.Item2}(NEW.{Q(x.Item1)})"));
        string body = $"BEGIN UPDATE {Q(table)} SET " + string.Join(", ", cols.Select(x => $"{Q(x.Item1)} = {x.Item2}({Q(x.Item1)})")) + " WHERE rowid = NEW.rowid; END";
        Exec(c, $"CREATE TRIGGER IF NOT EXISTS {Q(table + "$ins")} AFTER INSERT ON {Q(table)} WHEN {when} {body}");
        Exec(c, $"CREATE TRIGGER IF NOT EXISTS {Q(table + "$upd")} AFTER UPDATE OF {string.Join(",", cols.Select(x => Q(x.Item1)))} ON {Q(table)} WHEN {when} {body}");
    }

    // UPDATE through a view over one table, as SQL Server takes it: an INSTEAD OF trigger writes each changed view
    // column to the table column it shows, in the row found by the table's key, and counts the row (Funcs.ViewRows);
    // a column the view works out, or a computed column of the table, can't be written.
    public static void ViewTriggers(SqliteConnection c, string view)
    {
        string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
        var cols = new List<(string V, string B)>();
        string table = null;
        if (raw.sqlite3_prepare_v2(c.Handle, $"SELECT * FROM {Q(view)}", out sqlite3_stmt st, out string _) != raw.SQLITE_OK) return;
        using (st)
            for (int i = 0; i < raw.sqlite3_column_count(st); i++)
            {
                string t = raw.sqlite3_column_table_name(st, i).utf8_to_string();
                if (t != null && table != null && !t.Equals(table, StringComparison.OrdinalIgnoreCase)) return;
                table ??= t;
                cols.Add((raw.sqlite3_column_name(st, i).utf8_to_string(), raw.sqlite3_column_origin_name(st, i).utf8_to_string()));
            }
        if (table == null) return;
        var keys = new List<string>();
        var computed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "select name, pk, hidden from pragma_table_xinfo(@t)";
            cmd.Parameters.AddWithValue("@t", table);
            using var r = cmd.ExecuteReader();
            while (r.Read()) { if (r.GetInt64(1) > 0) keys.Add(r.GetString(0)); if (r.GetInt64(2) > 0) computed.Add(r.GetString(0)); }
        }
        var rw = cols.Where(x => x.B != null && !computed.Contains(x.B)).ToList();
        var ro = cols.Where(x => !rw.Contains(x)).Select(x => Q(x.V)).ToList();
        string View(string b) => rw.First(x => x.B.Equals(b, StringComparison.OrdinalIgnoreCase)).V;
        string key = keys.Count > 0 && keys.All(k => rw.Exists(x => x.B.Equals(k, StringComparison.OrdinalIgnoreCase)))
            ? string.Join(" AND ", keys.Select(k => $"{Q(k)} = OLD.{Q(View(k))}"))
            : string.Join(" AND ", rw.Select(x => $"{Q(x.B)} IS OLD.{Q(x.V)}"));
        string set = string.Join(", ", rw.GroupBy(x => x.B, StringComparer.OrdinalIgnoreCase).Select(g => $"{Q(g.Key)} = CASE "
            + string.Concat(g.Select(x => $"WHEN NEW.{Q(x.V)} IS NOT OLD.{Q(x.V)} COLLATE BINARY THEN NEW.{Q(x.V)} ")) + $"ELSE {Q(g.Key)} END"));
        if (rw.Count > 0)
            Exec(c, $"CREATE TRIGGER IF NOT EXISTS {Q(view + "$upd")} INSTEAD OF UPDATE ON {Q(view)} BEGIN UPDATE {Q(table)} SET {set} WHERE {key}; SELECT tsql_row(); END");
        if (ro.Count > 0)
            Exec(c, $"CREATE TRIGGER IF NOT EXISTS {Q(view + "$ro")} INSTEAD OF UPDATE OF {string.Join(", ", ro)} ON {Q(view)} BEGIN SELECT RAISE(ABORT, "
                + $"'Update or insert of view or function ''{view.Replace("'", "''")}'' failed because it contains a derived or constant field.'); END");
    }

    // Column kinds by name over all tables of a database, for the rewrites that depend on them.
    public Dictionary<string, char> Kinds(SqliteConnection c, string db)
    {
        string key = PathOf(db);
        lock (kinds) if (kinds.TryGetValue(key, out var k)) return k;
        var map = new Dictionary<string, char>();
        var names = new List<string>();
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "select name from sqlite_master where type in ('table','view')";
            using var r = cmd.ExecuteReader();
            while (r.Read()) names.Add(r.GetString(0));
        }
        foreach (var name in names)
        {
            try
            {
                using var cmd = c.CreateCommand();
                cmd.CommandText = "select name, lower(type) from pragma_table_xinfo(@t)";
                cmd.Parameters.AddWithValue("@t", name);
                using var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string t = r.IsDBNull(1) ? "" : r.GetString(1);
                    if (t == "") continue;   // a view's computed column
                    char kind = Regex.IsMatch(t, "char|text|sysname") ? 's' : t.StartsWith("date") || t.StartsWith("smalldatetime") ? 'd' : t == "bit" ? 'b' : 'n';
                    string n = r.GetString(0).ToLowerInvariant();
                    map[n] = map.TryGetValue(n, out var old) && old != kind ? '?' : kind;
                }
            }
            catch (SqliteException) { }   // a view over a table that is not there yet
        }
        lock (kinds) kinds[key] = map;
        return map;
    }
    public void Forget(string db) { lock (kinds) kinds.Remove(PathOf(db)); }
}

/// <summary>One client connection: its login, current database, open transaction, and the batches it sends.</summary>
sealed class Session
{
    readonly Server srv;
    readonly TcpClient client;
    readonly TdsIo io;
    readonly int spid;
    SqliteConnection con;
    string db = "master";
    int gen;
    long tran;
    bool nocount;
    static long tranIds;
    const string Host = "STANDIN";

    public Session(Server srv, TcpClient client, int spid)
    {
        this.srv = srv; this.client = client; this.spid = spid;
        io = new TdsIo(client.GetStream());
    }
    public string Db => db;
    public void Kill() => client.Dispose();

    public void Run()
    {
        try
        {
            var m = io.Read();
            if (m?.Type != 0x12) return;
            io.Send(Prelogin());
            m = io.Read();
            if (m?.Type != 0x10 || !Login(m.Value.Data)) return;
            lock (srv.Sessions) srv.Sessions[spid] = this;
            while ((m = io.Read()) != null)
            {
                if ((io.Status & 0x08) != 0) Reset();
                var r = new Rd(m.Value.Data);
                switch (m.Value.Type)
                {
                    case 0x01: r.SkipAllHeaders(); Batch(r.Rest(), null, false); break;
                    case 0x03: Rpc(r); break;
                    case 0x0E: Tm(r); break;
                    case 0x06: { var w = new Tok(); w.Done(0xFD, Tok.Attn, 0, 0); io.Send(w.M.ToArray()); break; }
                    default: Console.Error.WriteLine($"spid {spid}: message type {m.Value.Type} not handled"); return;
                }
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine($"spid {spid}: {e}"); }
        finally
        {
            lock (srv.Sessions) srv.Sessions.Remove(spid);
            try { con?.Dispose(); } catch { }
            client.Dispose();
        }
    }

    static byte[] Prelogin()
    {
        var opts = new (byte, byte[])[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
        var head = new MemoryStream(); var body = new MemoryStream();
        int off = opts.Length * 5 + 1;
        foreach (var (t, v) in opts)
        {
            head.Write(new byte[] { t, (byte)((off + body.Length) >> 8), (byte)(off + body.Length), (byte)(v.Length >> 8), (byte)v.Length });
            body.Write(v);
        }
        head.WriteByte(0xFF); body.WriteTo(head);
        return head.ToArray();
    }

    /// <summary>
    /// The user name and password are never checked, unlike SQL Server, which authenticates the
    /// login; only whether the requested database opens decides success.
    /// </summary>
    bool Login(byte[] d)
    {
        var r = new Rd(d);
        string want = r.LoginStr(68);
        if (want.Length == 0) want = "master";
        var w = new Tok();
        try { con = srv.Open(want); db = want; gen = srv.Gen(db); }
        catch (Exception e)
        {
            Console.Error.WriteLine($"login to {want}: {e.Message}");
            w.Info(4060, $"Cannot open database \"{want}\" requested by the login. The login failed.", 11, Host);
            w.Done(0xFD, Tok.Error, 0, 0);
            io.Send(w.M.ToArray());
            return false;
        }
        w.EnvStr(1, db, "master");
        w.EnvCollation();
        w.EnvStr(2, "us_english", "");
        w.LoginAck();
        w.EnvStr(4, "4096", "4096");
        w.Done(0xFD, 0, 0, 0);
        io.Send(w.M.ToArray());
        if (Server.Trace) Console.Error.WriteLine($"spid {spid}: login {r.LoginStr(40)} to {db}");
        return true;
    }

    void Reset()
    {
        if (tran != 0) { try { Server.Exec(con, "ROLLBACK"); } catch { } tran = 0; }
        nocount = false;
    }

    void Rpc(Rd r)
    {
        r.SkipAllHeaders();
        int n = r.U16();
        string proc = n == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : System.Text.Encoding.Unicode.GetString(r.Bytes(n * 2));
        r.U16();
        var ps = new List<(string, object)>();
        while (!r.End)
        {
            string name = r.BStr();
            r.B();
            ps.Add((name, r.Value()));
        }
        // Only sp_executesql is run over RPC; any other procedure gets 2812, where SQL Server
        // would run it.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || ps.Count == 0 || ps[0].Item2 is not string sql)
        {
            var w = new Tok();
            w.Info(2812, $"Could not find stored procedure '{proc}'.", 16, Host);
            w.Done(0xFE, Tok.Error, 0, 0);
            io.Send(w.M.ToArray());
            return;
        }
        var prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var (k, v) in ps.Skip(2)) prms[k.StartsWith('@') ? k : "@" + k] = v;
        Batch(sql, prms, true);
    }

    void Tm(Rd r)
    {
        r.SkipAllHeaders();
        int type = r.U16();
        var w = new Tok();
        try
        {
            if (type == 5) Begin(w);
            else if (type == 7) Commit(w);
            else if (type == 8) Rollback(w);
            w.Done(0xFD, 0, 0, 0);
        }
        catch (SqlErr e) { w.Info(e.Number, e.Message, 16, Host); w.Done(0xFD, Tok.Error, 0, 0); }
        io.Send(w.M.ToArray());
    }

    void Begin(Tok w)
    {
        // A BEGIN inside an open transaction is ignored, unlike SQL Server, which nests it and
        // raises @@TRANCOUNT, so a single COMMIT here ends everything.
        if (tran != 0) return;
        // BEGIN IMMEDIATE takes SQLite's write lock on the whole file at once, so other sessions'
        // writes wait, up to the 15000 ms busy timeout, instead of meeting SQL Server's row and
        // page locks.
        Server.Exec(con, "BEGIN IMMEDIATE");
        tran = Interlocked.Increment(ref tranIds);
        w.EnvBytes(8, BitConverter.GetBytes(tran), Array.Empty<byte>());
    }
    void Commit(Tok w)
    {
        if (tran == 0) throw new SqlErr(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        Server.Exec(con, "COMMIT");
        w.EnvBytes(9, Array.Empty<byte>(), BitConverter.GetBytes(tran));
        tran = 0;
    }
    void Rollback(Tok w)
    {
        if (tran == 0) throw new SqlErr(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        try { Server.Exec(con, "ROLLBACK"); } catch { }
        w.EnvBytes(10, Array.Empty<byte>(), BitConverter.GetBytes(tran));
        tran = 0;
    }

    // A batch (or sp_executesql): each statement's results and DONE; the first error ends the batch.
    void Batch(string sql, Dictionary<string, object> prms, bool rpc)
    {
        var w = new Tok();
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        bool failed = false;
        if (Server.Trace) Console.Error.WriteLine($"spid {spid} [{db}]: {sql}");
        try
        {
            if (srv.Gen(db) != gen && tran == 0) { con.Dispose(); con = srv.Open(db); gen = srv.Gen(db); }
            var list = Sql.Translate(sql, srv.Kinds(con, db));
            for (int i = 0; i < list.Count; i++)
            {
                try { Run(list[i], prms, w, done, rpc || i < list.Count - 1); }
                catch (Exception e) { Fail(w, e, list[i].Text.Length > 0 ? list[i].Text : sql, done); failed = true; break; }
            }
            if (list.Count == 0 && !rpc) w.Done(done, 0, 0, 0);
        }
        catch (Exception e) { Fail(w, e, sql, done); failed = true; }
        if (rpc) { w.ReturnStatus(failed ? -6 : 0); w.Done(0xFE, failed ? Tok.Error : 0, 0, 0); }
        io.Send(w.M.ToArray());
    }

    void Fail(Tok w, Exception e, string sql, byte done)
    {
        int number = e is SqlErr se ? se.Number : Number(e.Message);
        Console.Error.WriteLine($"spid {spid} [{db}] error {number}: {e.Message}\n  in: {sql}");
        w.Info(number, e.Message, 16, Host);
        w.Done(done, Tok.Error, 0, 0);
    }
    /// <summary>
    /// Only five kinds of SQLite message map to SQL Server error numbers; every other failure is
    /// reported as 50000, not the number SQL Server would give.
    /// </summary>
    static int Number(string m) => m.Contains("UNIQUE constraint") ? 2627 : m.Contains("no such table") ? 208 : m.Contains("no such column") ? 207 : m.Contains("syntax error") ? 102 : m.Contains("no such function") ? 195 : 50000;

    void Run(Stmt s, Dictionary<string, object> prms, Tok w, byte done, bool more)
    {
        int M = more ? Tok.More : 0;
        switch (s.Kind)
        {
            case "nop": w.Done(done, M, 0, 0); return;
            case "nocount": nocount = s.On; w.Done(done, M, 0, 0); return;
            case "begin": Begin(w); w.Done(done, M, 0, 0); return;
            case "commit": Commit(w); w.Done(done, M, 0, 0); return;
            case "rollback": Rollback(w); w.Done(done, M, 0, 0); return;
            case "use":
                if (tran != 0) throw new SqlErr(3902, "USE is not allowed within a transaction here.");
                if (!s.Arg.Equals(db, StringComparison.OrdinalIgnoreCase))
                {
                    var c = srv.Open(s.Arg);
                    con.Dispose(); con = c;
                    w.EnvStr(1, s.Arg, db); db = s.Arg; gen = srv.Gen(db);
                }
                w.Done(done, M, 0, 0); return;
            case "backup": Backup(Param(s.Arg, prms), Param(s.Path, prms)); w.Done(done, M, 0, 0); return;
            case "restore": Restore(Param(s.Arg, prms), Param(s.Path, prms)); w.Done(done, M, 0, 0); return;
            case "filelist":
                {
                    string path = DiskPath(Param(s.Path, prms));
                    CheckBackup(path, Param(s.Path, prms));
                    string name = Path.GetFileNameWithoutExtension(path);
                    // FILELISTONLY returns six columns and two rows here, far fewer columns than
                    // SQL Server returns.
                    var cols = new List<Col> { new() { Name = "LogicalName", T = CT.NVarChar, Len = 128 }, new() { Name = "PhysicalName", T = CT.NVarChar, Len = 260 },
                        new() { Name = "Type", T = CT.NVarChar, Len = 1 }, new() { Name = "FileGroupName", T = CT.NVarChar, Len = 128 },
                        new() { Name = "Size", T = CT.Decimal, Prec = 20 }, new() { Name = "FileId", T = CT.BigInt } };
                    w.ColMeta(cols);
                    w.Row(cols, new object[] { name, path, "D", "PRIMARY", (decimal)new FileInfo(path).Length, 1L });
                    w.Row(cols, new object[] { name + "_log", Path.ChangeExtension(path, ".ldf"), "L", null, 0m, 2L });
                    w.Done(done, M | Tok.Count, 0xC1, 2);
                    return;
                }
            case "exec":
                Exec(s.Arg, s.Args.Select(a => Param(a.StartsWith('\'') ? Sql.Unquote(a) : a, prms)).ToList());
                w.Done(done, M, 0, 0); return;
            case "kill":
                {
                    Session other;
                    lock (srv.Sessions) srv.Sessions.TryGetValue(int.Parse(s.Arg), out other);
                    if (other == null) throw new SqlErr(6106, $"Process ID {s.Arg} is not an active process ID.");
                    if (other == this) throw new SqlErr(6104, "Cannot use KILL to kill your own process.");
                    other.Kill(); w.Done(done, M, 0, 0); return;
                }
        }
        if (s.SysDb) SysDatabases();
        if (s.SysProc) SysProcesses();
        if (s.SysFiles) SysAltFiles();
        string text = s.Text;
        while (true)
        {
            int rc = raw.sqlite3_prepare_v2(con.Handle, text, out sqlite3_stmt st, out string tail);
            if (rc != raw.SQLITE_OK) throw new SqlErr(Number(Err()), Err());
            if (st == null || st.IsInvalid) return;
            try { Step(st, s, prms, w, done, more || !string.IsNullOrWhiteSpace(tail)); }
            finally { st.Dispose(); }
            if (string.IsNullOrWhiteSpace(tail)) break;
            text = tail;
        }
        foreach (var t in s.Tables) Server.Triggers(con, t);
        foreach (var v in s.Views) Server.ViewTriggers(con, v);
        if (s.Ddl) srv.Forget(db);
    }

    string Err() => raw.sqlite3_errmsg(con.Handle).utf8_to_string();

    void Step(sqlite3_stmt st, Stmt s, Dictionary<string, object> prms, Tok w, byte done, bool more)
    {
        for (int i = 1, n = raw.sqlite3_bind_parameter_count(st); i <= n; i++)
        {
            string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
            if (name == "@__spid") { raw.sqlite3_bind_int64(st, i, spid); continue; }
            if (prms == null || !prms.TryGetValue(name, out var v)) throw new SqlErr(137, $"Must declare the scalar variable \"{name}\".");
            switch (v)
            {
                case null: raw.sqlite3_bind_null(st, i); break;
                case long l: raw.sqlite3_bind_int64(st, i, l); break;
                case bool b: raw.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
                case double d: raw.sqlite3_bind_double(st, i, d); break;
                case float f: raw.sqlite3_bind_double(st, i, f); break;
                case decimal m: raw.sqlite3_bind_double(st, i, (double)m); break;
                case DateTime t: raw.sqlite3_bind_text(st, i, Funcs.Dt(t)); break;
                case byte[] bs: raw.sqlite3_bind_blob(st, i, bs); break;
                case Guid g: raw.sqlite3_bind_text(st, i, g.ToString().ToUpperInvariant()); break;
                default: raw.sqlite3_bind_text(st, i, v.ToString()); break;
            }
        }
        int ncol = raw.sqlite3_column_count(st);
        var rows = new List<object[]>();
        int rc;
        Funcs.ViewRows = 0;
        while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
        {
            var row = new object[ncol];
            for (int c = 0; c < ncol; c++)
                row[c] = raw.sqlite3_column_type(st, c) switch
                {
                    raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, c),
                    raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, c),
                    raw.SQLITE_TEXT => raw.sqlite3_column_text(st, c).utf8_to_string(),
                    raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, c).ToArray(),
                    _ => null,
                };
            rows.Add(row);
        }
        if (rc != raw.SQLITE_DONE) throw new SqlErr(Number(Err()), Err());
        int M = more ? Tok.More : 0;
        if (ncol == 0)
        {
            bool dml = s.Verb is "insert" or "update" or "delete";
            int cmd = s.Verb switch { "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 };
            w.Done(done, M | (dml && !nocount ? Tok.Count : 0), cmd, dml ? raw.sqlite3_changes(con.Handle) + (int)Funcs.ViewRows : 0);
            return;
        }
        var cols = new List<Col>();
        for (int c = 0; c < ncol; c++)
        {
            string name = raw.sqlite3_column_name(st, c).utf8_to_string() ?? "";
            bool direct = raw.sqlite3_column_origin_name(st, c).utf8_to_string() != null;
            if (!direct && !Regex.IsMatch(name, @"^[^\W\d][\w$#]*$")) name = "";
            cols.Add(Types.Of(name, raw.sqlite3_column_decltype(st, c).utf8_to_string(), rows, c));
        }
        w.ColMeta(cols);
        foreach (var row in rows) w.Row(cols, row);
        w.Done(done, M | (nocount ? 0 : Tok.Count), 0xC1, rows.Count);
    }

    // sysdatabases (and master..sysdatabases, sys.databases): the system names and one row per database file
    void SysDatabases()
    {
        Server.Exec(con, "CREATE TEMP TABLE IF NOT EXISTS sysdatabases(name nvarchar(128) COLLATE NOCASE, dbid smallint, filename nvarchar(260), crdate datetime)");
        Server.Exec(con, "DELETE FROM temp.sysdatabases");
        var names = Server.SystemDbs.Concat(srv.UserDbs()).ToList();
        for (int i = 0; i < names.Count; i++)
        {
            string f = srv.PathOf(names[i]);
            Server.Exec(con, "INSERT INTO temp.sysdatabases VALUES (@n, @i, @f, @d)", ("@n", names[i]), ("@i", i + 1), ("@f", f),
                ("@d", Funcs.Dt(File.Exists(f) ? File.GetCreationTime(f) : DateTime.Now)));
        }
    }

    // sysprocesses: one row per connected session
    void SysProcesses()
    {
        Server.Exec(con, "CREATE TEMP TABLE IF NOT EXISTS sysprocesses(spid smallint, dbid smallint, loginame nvarchar(128), status nvarchar(30))");
        Server.Exec(con, "DELETE FROM temp.sysprocesses");
        List<Session> all;
        lock (srv.Sessions) all = srv.Sessions.Values.ToList();
        foreach (var x in all)
            Server.Exec(con, "INSERT INTO temp.sysprocesses VALUES (@s, @d, 'sa', 'sleeping')", ("@s", x.spid), ("@d", srv.DbId(x.Db)));
    }

    // sysaltfiles: each database's data file (group 1) and, as SQL Server lists one, its log (group 0)
    void SysAltFiles()
    {
        Server.Exec(con, "CREATE TEMP TABLE IF NOT EXISTS sysaltfiles(dbid smallint, fileid smallint, groupid smallint, name nvarchar(128), filename nvarchar(260), size int)");
        Server.Exec(con, "DELETE FROM temp.sysaltfiles");
        foreach (var n in Server.SystemDbs.Concat(srv.UserDbs()))
        {
            string f = srv.PathOf(n);
            long size = File.Exists(f) ? new FileInfo(f).Length / 8192 : 0;
            Server.Exec(con, "INSERT INTO temp.sysaltfiles VALUES (@d, 1, 1, @n, @f, @s)", ("@d", srv.DbId(n)), ("@n", n), ("@f", f), ("@s", size));
            Server.Exec(con, "INSERT INTO temp.sysaltfiles VALUES (@d, 2, 0, @n, @f, 0)", ("@d", srv.DbId(n)), ("@n", n + "_log"), ("@f", Path.ChangeExtension(f, ".ldf")));
        }
    }

    // the system procedures the programs call: sp_attach_db, sp_detach_db
    void Exec(string proc, List<string> a)
    {
        if (proc == "sp_detach_db" && a.Count > 0)
        {
            if (!File.Exists(srv.PathOf(a[0])) || srv.Detached(a[0])) throw new SqlErr(15010, $"The database '{a[0]}' does not exist. Supply a valid database name.");
            if (a[0].Equals(db, StringComparison.OrdinalIgnoreCase)) throw new SqlErr(3703, $"Cannot detach the database '{a[0]}' because it is currently in use.");
            File.WriteAllText(srv.PathOf(a[0]) + ".detached", "");
            srv.Bump(a[0]);
            return;
        }
        if (proc == "sp_attach_db" && a.Count > 1)
        {
            string target = srv.PathOf(a[0]), file = DiskPath(a[1]);
            if (Server.SystemDbs.Contains(a[0], StringComparer.OrdinalIgnoreCase) || (File.Exists(target) && !srv.Detached(a[0])))
                throw new SqlErr(1801, $"Database '{a[0]}' already exists. Choose a different database name.");
            if (!File.Exists(file)) throw new SqlErr(5120, $"Unable to open the physical file \"{a[1]}\". Operating system error 2: \"2(The system cannot find the file specified.)\".");
            if (!IsSqlite(file)) throw new SqlErr(5172, $"The header for file '{a[1]}' is not a valid database file header.");
            lock (srv)
            {
                if (Path.GetFullPath(file) != target) File.Copy(file, target, true);
                File.Delete(target + ".detached");
                srv.Bump(a[0]);
            }
            return;
        }
        // Any other procedure, or one of these two with too few arguments, gets 2812, where SQL
        // Server would run its own system procedures.
        throw new SqlErr(2812, $"Could not find stored procedure '{proc}'.");
    }

    static bool IsSqlite(string path)
    {
        var head = new byte[16];
        using (var f = File.OpenRead(path)) f.Read(head, 0, 16);
        return System.Text.Encoding.ASCII.GetString(head) == "SQLite format 3\0";
    }

    static void CheckBackup(string path, string given)
    {
        if (!File.Exists(path)) throw new SqlErr(3201, $"Cannot open backup device '{given}'. Operating system error 2(The system cannot find the file specified.).");
        // Backups here are plain SQLite files, so a backup made by SQL Server is rejected with
        // 3241, and SQL Server cannot restore a file written by BACKUP here.
        if (!IsSqlite(path)) throw new SqlErr(3241, $"The media family on device '{given}' is incorrectly formed. SQL Server cannot process this media family.");
    }

    static string Param(string v, Dictionary<string, object> prms)
    {
        if (!v.StartsWith('@')) return v;
        if (prms == null || !prms.TryGetValue(v, out var x)) throw new SqlErr(137, $"Must declare the scalar variable \"{v}\".");
        return Convert.ToString(x);
    }

    static string DiskPath(string p) => p.Replace('\\', '/');

    // BACKUP DATABASE x TO DISK = 'file': a consistent copy of the database's SQLite file
    void Backup(string name, string file)
    {
        if (!File.Exists(srv.PathOf(name))) throw new SqlErr(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        string path = DiskPath(file);
        string dir = Path.GetDirectoryName(Path.GetFullPath(path));
        if (!Directory.Exists(dir)) throw new SqlErr(3201, $"Cannot open backup device '{file}'. Operating system error 3(The system cannot find the path specified.).");
        if (File.Exists(path)) File.Delete(path);
        using var c = name.Equals(db, StringComparison.OrdinalIgnoreCase) ? null : srv.Open(name);
        Server.Exec(c ?? con, "VACUUM INTO @p", ("@p", path));
    }

    // RESTORE DATABASE x FROM DISK = 'file': the backup file becomes the database's file
    void Restore(string name, string file)
    {
        string path = DiskPath(file);
        CheckBackup(path, file);
        if (name.Equals(db, StringComparison.OrdinalIgnoreCase))
            throw new SqlErr(3102, $"RESTORE cannot process database '{name}' because it is in use by this session. It is recommended that the master database be used when performing this operation.");
        string target = srv.PathOf(name), tmp = target + ".restore";
        File.Copy(path, tmp, true);
        lock (srv)
        {
            File.Move(tmp, target, true);
            File.Delete(target + "-journal");
            srv.Bump(name);
        }
    }
}
