// SQL Server stand-in: listens for TDS clients on 127.0.0.1:PORT and runs their requests on PostgreSQL.
// Usage: SqlServer PORT [PGPORT]   (PostgreSQL port: second argument, else env PGPORT, else 5432; host 127.0.0.1)
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;

if (args.Length < 1 || !int.TryParse(args[0], out int port))
{
    Console.Error.WriteLine("usage: SqlServer PORT [PGPORT]");
    return 2;
}
int pgPort = args.Length > 1 ? int.Parse(args[1])
    : int.TryParse(Environment.GetEnvironmentVariable("PGPORT"), out var envPort) ? envPort : 5432;
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, PostgreSQL at 127.0.0.1:{pgPort}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Session(client, pgPort).Run()) { IsBackground = true }.Start();
}

/// <summary>One client connection: TDS on one side, one NpgsqlConnection on the other.</summary>
sealed class Session(TcpClient client, int pgPort)
{
    TdsStream tds = null!;
    NpgsqlConnection? pg;
    bool inTx;
    long txId;

    public void Run()
    {
        try
        {
            using (client)
            {
                client.NoDelay = true;
                tds = new TdsStream(client.GetStream());
                while (tds.Read(out byte type, out byte status) is { } msg)
                {
                    // Only an open transaction is rolled back on a reset-connection request,
                    // whereas SQL Server's reset also clears other session state such as temporary
                    // tables and SET options.
                    if ((status & 0x08) != 0 && inTx) { Sql("ROLLBACK"); inTx = false; } // RESETCONNECTION
                    var w = new TdsWriter();
                    bool keep = true;
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: keep = Login(msg, w); break;
                        case 0x01: Batch(msg, w); break;
                        case 0x03: Rpc(msg, w); break;
                        case 0x0E: TransactionManager(msg, w); break;
                        // Attention is only acknowledged, since each request has already run to
                        // completion on this thread before the next packet is read.
                        case 0x06: Tokens.Done(w, Tokens.DoneTok, Tokens.Attn); break;
                        default:
                            Tokens.Error(w, $"TDS packet type {type} is not supported by the SQL Server stand-in");
                            Tokens.Done(w, Tokens.DoneTok, Tokens.Err);
                            break;
                    }
                    tds.Send(4, w.ToArray());
                    if (!keep) break;
                }
            }
        }
        catch (Exception e) { Console.Error.WriteLine("session ended: " + e.Message); }
        finally { pg?.Dispose(); }
    }

    void PreLogin(TdsWriter w)
    {
        // Options: VERSION, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = ok, MARS = off.
        (byte id, byte[] data)[] opts = [(0, [11, 0, 0, 0, 0, 0]), (1, [2]), (2, [0]), (4, [0])];
        int off = opts.Length * 5 + 1;
        foreach (var (id, data) in opts)
        {
            w.U8(id).U8(off >> 8).U8(off).U8(0).U8(data.Length);
            off += data.Length;
        }
        w.U8(0xFF);
        foreach (var (_, data) in opts) w.Bytes(data);
    }

    bool Login(byte[] m, TdsWriter w)
    {
        var r = new TdsReader(m, 4);
        uint tdsVersion = r.U32();
        int packetSize = r.I32();
        string Field(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
        string user = Field(40), database = Field(68);
        var pw = m.AsSpan(BitConverter.ToUInt16(m, 44), BitConverter.ToUInt16(m, 46) * 2).ToArray();
        for (int i = 0; i < pw.Length; i++) { int b = pw[i] ^ 0xA5; pw[i] = (byte)((b << 4) | (b >> 4)); }
        Console.WriteLine($"login: client TDS 0x{tdsVersion:X8}, user '{user}', database '{database}', packet size {packetSize}");
        // The user name and password are not checked here but handed to PostgreSQL, so login
        // succeeds exactly when PostgreSQL accepts them.
        try
        {
            var csb = new NpgsqlConnectionStringBuilder
            {
                Host = "127.0.0.1", Port = pgPort, Username = user, Password = Encoding.Unicode.GetString(pw),
                Database = database.Length > 0 ? database : null, Pooling = false,
            };
            pg = new NpgsqlConnection(csb.ConnectionString);
            pg.Open();
        }
        catch (Exception e)
        {
            Tokens.Error(w, Message(e), 18456, 14);
            Tokens.Done(w, Tokens.DoneTok, Tokens.Err);
            return false;
        }
        if (packetSize >= 512) tds.PacketSize = packetSize;
        Tokens.EnvStr(w, 1, pg.Database, "master");
        Tokens.EnvBin(w, 7, Tokens.Collation, []);
        // LOGINACK: interface SQL_TSQL, TDS 7.4 (what the corefx-based Mono 6.8 client asks for), version 11.0.
        w.Token(0xAD, t => t.U8(1).Bytes([0x74, 0x00, 0x00, 0x04]).BVarChar("Microsoft SQL Server").Bytes([11, 0, 0, 0]));
        Tokens.EnvStr(w, 4, tds.PacketSize.ToString(CultureInfo.InvariantCulture), "4096");
        Tokens.Done(w, Tokens.DoneTok, 0);
        return true;
    }

    void Batch(byte[] m, TdsWriter w)
    {
        var r = new TdsReader(m);
        r.SkipAllHeaders();
        var stmts = SqlText.Rewrite(Encoding.Unicode.GetString(m, r.Pos, m.Length - r.Pos), null);
        if (stmts.Count == 0) Tokens.Done(w, Tokens.DoneTok, 0);
        else RunAll(stmts, w, Tokens.DoneTok);
    }

    sealed record Param(string Name, byte Status, object? Value);

    void Rpc(byte[] m, TdsWriter w)
    {
        var r = new TdsReader(m);
        r.SkipAllHeaders();
        int nameLen = r.U16();
        // Other procedure ids are not mapped; they get a placeholder name that the function call
        // below uses unchanged.
        string name = nameLen != 0xFFFF ? r.Str(nameLen) : r.U16() == 10 ? "sp_executesql" : "unsupported procedure id";
        r.U16(); // option flags
        var ps = new List<Param>();
        bool ok;
        try
        {
            while (!r.End) ps.Add(new Param(r.BVarChar(), r.U8(), Tokens.ReadParam(r)));
        }
        catch (Exception e)
        {
            Tokens.Error(w, Message(e));
            Tokens.Done(w, Tokens.DoneProc, Tokens.Err);
            return;
        }
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var args = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in ps.Skip(2)) args[p.Name] = p.Value;
            ok = RunAll(SqlText.Rewrite((string?)ps[0].Value ?? "", args), w, Tokens.DoneInProc);
            w.U8(0x79).I32(0);
        }
        else
        {
            string fn = name.Replace("[", "").Replace("]", "").ToLowerInvariant();
            if (fn.StartsWith("dbo.")) fn = fn[4..];
            var inArgs = ps.Where(p => (p.Status & 1) == 0)
                .Select(p => p.Name.TrimStart('@').ToLowerInvariant() + " => " + SqlText.Lit(p.Value));
            // Any procedure other than sp_executesql becomes a PostgreSQL function call with named
            // input arguments, and the RETURNSTATUS sent afterwards is always 0 rather than a
            // procedure's RETURN value.
            string call = $"select * from {fn}({string.Join(", ", inArgs)})";
            if (!ps.Any(p => (p.Status & 1) != 0))
            {
                ok = RunAll([call], w, Tokens.DoneInProc);
                w.U8(0x79).I32(0);
            }
            else
            {
                // Output parameters come back as RETURNVALUE tokens from the same-named columns of the one row.
                try
                {
                    var (found, rows, _) = Query(call);
                    var cols = found ?? [];
                    w.U8(0x79).I32(0);
                    for (int i = 0; i < ps.Count; i++)
                    {
                        if ((ps[i].Status & 1) == 0) continue;
                        string pn = ps[i].Name.TrimStart('@');
                        int ci = Array.FindIndex(cols, c => c.Name.Equals(pn, StringComparison.OrdinalIgnoreCase));
                        if (ci < 0 && cols.Length == 1) ci = 0;
                        if (ci < 0) Tokens.ReturnValue(w, i, ps[i].Name, new Col(pn, Kind.Str, 0), null);
                        else Tokens.ReturnValue(w, i, ps[i].Name, cols[ci], rows.Count > 0 ? rows[0][ci] : null);
                    }
                    ok = true;
                }
                catch (Exception e)
                {
                    Tokens.Error(w, Message(e));
                    ok = false;
                }
            }
        }
        Tokens.Done(w, Tokens.DoneProc, ok ? 0 : Tokens.Err);
    }

    /// <summary>Runs statements in order; stops at the first error. Returns false after an error.</summary>
    bool RunAll(List<string> stmts, TdsWriter w, byte doneTok)
    {
        bool proc = doneTok == Tokens.DoneInProc;
        for (int i = 0; i < stmts.Count; i++)
        {
            int more = proc || i < stmts.Count - 1 ? Tokens.More : 0;
            try
            {
                var (cols, rows, affected) = Query(stmts[i]);
                var o = new TdsWriter();
                if (cols != null)
                {
                    Tokens.ColMetadata(o, cols);
                    foreach (var row in rows) Tokens.Row(o, cols, row);
                    Tokens.Done(o, doneTok, Tokens.Count | more, 0xC1, rows.Count);
                }
                else if (affected >= 0)
                {
                    string kw = stmts[i].TrimStart().Split(' ', '\t', '\r', '\n')[0].ToLowerInvariant();
                    Tokens.Done(o, doneTok, Tokens.Count | more, kw == "update" ? 0xC5 : kw == "delete" ? 0xC4 : 0xC3, affected);
                }
                else Tokens.Done(o, doneTok, more);
                w.Append(o);
            }
            catch (Exception e)
            {
                Tokens.Error(w, Message(e));
                Tokens.Done(w, doneTok, Tokens.Err | (proc ? Tokens.More : 0));
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Runs one statement. Inside a client transaction it is wrapped in a savepoint, so that a failing
    /// statement leaves the transaction usable as on SQL Server. cols is null when there is no result set.
    /// </summary>
    (Col[]? cols, List<object?[]> rows, long affected) Query(string sql)
    {
        if (inTx) Sql("SAVEPOINT tds_stmt");
        try
        {
            var rows = new List<object?[]>();
            Col[]? cols = null;
            long affected;
            using (var cmd = new NpgsqlCommand(sql, pg))
            using (var rd = cmd.ExecuteReader())
            {
                int n = rd.FieldCount;
                if (n > 0 && !(n == 1 && rd.GetDataTypeOID(0) == 2278)) // a lone void column is no result set
                {
                    var oids = Enumerable.Range(0, n).Select(rd.GetDataTypeOID).ToArray();
                    cols = Enumerable.Range(0, n).Select(i => MapColumn(rd.GetName(i), oids[i])).ToArray();
                    while (rd.Read())
                    {
                        var row = new object?[n];
                        for (int i = 0; i < n; i++) row[i] = rd.IsDBNull(i) ? null : ReadValue(rd, i, oids[i]);
                        rows.Add(row);
                    }
                    // The declared string type depends on the data: NVARCHAR(4000) unless a
                    // returned value exceeds 4000 characters, in which case the whole column
                    // becomes NVARCHAR(MAX).
                    for (int i = 0; i < n; i++)
                        if (cols[i].Kind == Kind.Str && rows.Any(x => x[i] is string { Length: > 4000 }))
                            cols[i] = cols[i] with { Len = -1 };
                }
                rd.Close();
                affected = rd.RecordsAffected;
            }
            if (inTx) Sql("RELEASE SAVEPOINT tds_stmt");
            return (cols, rows, affected);
        }
        catch
        {
            if (inTx) Sql("ROLLBACK TO SAVEPOINT tds_stmt");
            throw;
        }
    }

    /// <summary>
    /// Numeric values go out as FLOAT and so keep only double precision, every date or time type
    /// goes out as DATETIME, and any unlisted type is sent as text.
    /// </summary>
    static Col MapColumn(string name, uint oid) => oid switch
    {
        21 => new Col(name, Kind.Int, 2),
        23 => new Col(name, Kind.Int, 4),
        20 => new Col(name, Kind.Int, 8),
        700 or 701 or 1700 => new Col(name, Kind.Float, 8),
        16 => new Col(name, Kind.Bit, 1),
        1082 or 1114 or 1184 or 1083 => new Col(name, Kind.Date, 8),
        _ => new Col(name, Kind.Str, 0),
    };

    static object? ReadValue(NpgsqlDataReader rd, int i, uint oid) => oid switch
    {
        21 => rd.GetInt16(i),
        23 => rd.GetInt32(i),
        20 => rd.GetInt64(i),
        700 or 701 or 1700 => rd.GetFieldValue<double>(i),
        16 => rd.GetBoolean(i),
        1082 or 1114 => rd.GetDateTime(i),
        1184 => rd.GetDateTime(i).ToLocalTime(),
        1083 => new DateTime(1900, 1, 1) + rd.GetTimeSpan(i),
        _ => Convert.ToString(rd.GetValue(i), CultureInfo.InvariantCulture),
    };

    void TransactionManager(byte[] m, TdsWriter w)
    {
        var r = new TdsReader(m);
        r.SkipAllHeaders();
        int req = r.U16();
        try
        {
            switch (req)
            {
                // The isolation level and name in the request are not read, so PostgreSQL's
                // default isolation applies.
                case 5: // TM_BEGIN_XACT
                    Sql("BEGIN");
                    inTx = true;
                    Tokens.EnvBin(w, 8, BitConverter.GetBytes(++txId), []);
                    break;
                case 7: case 8: // TM_COMMIT_XACT, TM_ROLLBACK_XACT (named rollback = to savepoint)
                    string name = r.BVarChar();
                    if (req == 8 && name.Length > 0) { Sql($"ROLLBACK TO SAVEPOINT \"{name}\""); break; }
                    Sql(req == 7 ? "COMMIT" : "ROLLBACK");
                    inTx = false;
                    Tokens.EnvBin(w, req == 7 ? 9 : 10, [], BitConverter.GetBytes(txId));
                    break;
                case 9: // TM_SAVE_XACT
                    Sql($"SAVEPOINT \"{r.BVarChar()}\"");
                    break;
                default: throw new NotSupportedException($"transaction manager request {req} is not supported");
            }
            Tokens.Done(w, Tokens.DoneTok, 0);
        }
        catch (Exception e)
        {
            Tokens.Error(w, Message(e));
            Tokens.Done(w, Tokens.DoneTok, Tokens.Err);
        }
    }

    void Sql(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, pg);
        cmd.ExecuteNonQuery();
    }

    static string Message(Exception e) => e switch
    {
        PostgresException pe => $"{pe.SqlState}: {pe.MessageText}",
        NpgsqlException { InnerException: PostgresException pe } => $"{pe.SqlState}: {pe.MessageText}",
        _ => e.Message,
    };
}
