// Stand-in for SQL Server, for this project's tests and start script: one client connection,
// speaking the small part of TDS 7.4 (MS-TDS) that Mono's System.Data.SqlClient uses, in plain
// text (PRELOGIN answers ENCRYPT_NOT_SUP): PRELOGIN, LOGIN7, SQL batch, RPC (sp_executesql,
// sp_addextendedproperty) and ATTENTION. Statements run in Sql.cs against the state
// kept in memory by Store.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Builds a token stream (little-endian, UCS-2 strings).</summary>
sealed class W
{
    public readonly MemoryStream M = new();
    // SQL_Latin1_General_CP1_CI_AS
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public W B(int v) { M.WriteByte((byte)v); return this; }
    public W U16(int v) => B(v).B(v >> 8);
    public W I32(int v) => U16(v).U16(v >> 16);
    public W I64(long v) => I32((int)v).I32((int)(v >> 32));
    public W Raw(byte[] b) { M.Write(b, 0, b.Length); return this; }
    public W BStr(string s) { s ??= ""; if (s.Length > 255) s = s[..255]; return B(s.Length).Raw(Encoding.Unicode.GetBytes(s)); }
    public W UsStr(string s) => U16(s.Length).Raw(Encoding.Unicode.GetBytes(s));
    W Tok(int token, Action<W> body) { var w = new W(); body(w); return B(token).U16((int)w.M.Length).Raw(w.M.ToArray()); }

    public W Env(int type, string now, string old) => Tok(0xE3, w => w.B(type).BStr(now).BStr(old));
    public W EnvCollation() => Tok(0xE3, w => w.B(7).B(Collation.Length).Raw(Collation).B(0));
    public W Msg(int token, int number, int cls, string text, int state = 1) =>
        Tok(token, w => w.I32(number).B(state).B(cls).UsStr(text).BStr("STANDIN").BStr("").I32(1));
    public W LoginAck() => Tok(0xAD, w => w.B(1).B(0x74).B(0).B(0).B(4).BStr("Microsoft SQL Server").B(16).B(0).B(0x07).B(0xD0));
    public W Done(int token, int status, int cmd = 0, long count = 0) => B(token).U16(status).U16(cmd).I64(count);

    /// <summary>COLMETADATA + ROW tokens; text columns with a value over 4000 chars go as nvarchar(max) (PLP).</summary>
    public W Rows(List<OutCol> cols, List<object[]> rows)
    {
        var plp = cols.Select((c, i) => c.Kind == 's' && rows.Any(r => (Store.Format(r[i], c.Type)?.Length ?? 0) > 4000)).ToArray();
        B(0x81).U16(cols.Count);
        for (int i = 0; i < cols.Count; i++)
        {
            // Every column is flagged nullable here, whatever its definition, unlike SQL Server,
            // which reports each column's real nullability.
            I32(0).U16(0x0001 | 0x0008);   // user type; flags: nullable, read/write unknown
            switch (cols[i].Kind)
            {
                case 'i': B(0x26).B(4); break;
                case 'I': B(0x26).B(8); break;
                case 'b': B(0x68).B(1); break;
                default: B(0xE7).U16(plp[i] ? 0xFFFF : 8000).Raw(Collation); break;
            }
            BStr(cols[i].Name);
        }
        foreach (var r in rows)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                object v = r[i];
                switch (cols[i].Kind)
                {
                    case 'i' or 'I' or 'b' when v == null: B(0); break;
                    case 'i': B(4).I32(Convert.ToInt32(v)); break;
                    case 'I': B(8).I64(Convert.ToInt64(v)); break;
                    case 'b': B(1).B(Convert.ToBoolean(v) ? 1 : 0); break;
                    default:
                        string s = Store.Format(v, cols[i].Type);
                        byte[] bytes = s == null ? null : Encoding.Unicode.GetBytes(s);
                        if (!plp[i]) { if (bytes == null) U16(0xFFFF); else U16(bytes.Length).Raw(bytes); }
                        else if (bytes == null) I64(-1);
                        else { I64(bytes.Length); if (bytes.Length > 0) I32(bytes.Length).Raw(bytes); I32(0); }
                        break;
                }
            }
        }
        return this;
    }
}

/// <summary>Reads a request payload (little-endian).</summary>
sealed class Rd
{
    readonly byte[] d; public int Pos;
    public Rd(byte[] data, int pos) { d = data; Pos = pos; }
    public bool More => Pos < d.Length;
    public byte Peek => d[Pos];
    public byte[] Bytes(int n) { if (n < 0 || Pos + n > d.Length) throw new SqlError(4002, "The incoming tabular data stream (TDS) protocol stream is incorrect."); var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public byte U8() => Bytes(1)[0];
    public int U16() => BitConverter.ToUInt16(Bytes(2));
    public int I32() => BitConverter.ToInt32(Bytes(4));
    public long I64() => BitConverter.ToInt64(Bytes(8));
    public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

    /// <summary>A PLP value: 8-byte length, then chunks until a zero-length one.</summary>
    public byte[] Plp()
    {
        if ((ulong)I64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }

    // fixed-length types as (the nullable type of the same kind, length): INT1 INT2 INT4 INT8 BIT FLT4 FLT8 MONEY4 MONEY DATETIM4 DATETIME
    static readonly Dictionary<byte, (byte type, int len)> FixedTypes = new()
    {
        [0x30] = (0x26, 1), [0x34] = (0x26, 2), [0x38] = (0x26, 4), [0x7F] = (0x26, 8), [0x32] = (0x68, 1), [0x3B] = (0x6D, 4),
        [0x3E] = (0x6D, 8), [0x7A] = (0x6E, 4), [0x3C] = (0x6E, 8), [0x3A] = (0x6F, 4), [0x3D] = (0x6F, 8),
    };

    /// <summary>TYPE_INFO and value of an RPC parameter, as an engine value.</summary>
    public object Value()
    {
        byte type = U8();
        if (type == 0x1F) return null;   // NULLTYPE
        if (FixedTypes.TryGetValue(type, out var f)) return Fixed(f.type, f.len);
        int len;
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:   // INTN BITN FLTN MONEYN DATETIMN GUID
                U8(); len = U8();
                return len == 0 ? null : Fixed(type, len);
            case 0x6A: case 0x6C:                                                 // DECIMALN NUMERICN
                U8(); U8(); int scale = U8(); len = U8();
                if (len == 0) return null;
                bool positive = U8() == 1;
                decimal v = (decimal)new BigInteger(Bytes(len - 1), isUnsigned: true) / (decimal)BigInteger.Pow(10, scale);
                return positive ? v : -v;
            case 0x28:                                                            // DATEN
                return U8() == 0 ? null : new DateTime(1, 1, 1).AddDays(Int(Bytes(3)));
            case 0x2A:                                                            // DATETIME2N
                int digits = U8(); len = U8();
                if (len == 0) return null;
                long time = Int(Bytes(len - 3));
                return new DateTime(1, 1, 1).AddDays(Int(Bytes(3))).AddTicks(time * (long)Math.Pow(10, 7 - digits));
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:     // (N)VARCHAR (N)CHAR VARBINARY BINARY
                int max = U16();
                bool text = type is not (0xA5 or 0xAD);
                if (text) Bytes(5);   // collation
                byte[] b = max == 0xFFFF ? Plp() : (len = U16()) == 0xFFFF ? null : Bytes(len);
                return b == null || !text ? b : type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
        }
        // Parameter types not handled above are rejected with this error, unlike SQL Server, which
        // accepts every TDS parameter type.
        throw new SqlError(4002, $"The stand-in does not support parameters of TDS type 0x{type:X2}.");
    }

    static long Int(byte[] b) { long v = 0; for (int i = b.Length - 1; i >= 0; i--) v = v << 8 | b[i]; return v; }

    object Fixed(byte type, int len) => type switch
    {
        0x26 => len switch { 1 => (long)U8(), 2 => (long)(short)U16(), 4 => (long)I32(), _ => I64() },
        0x68 => U8() != 0,
        0x6D => len == 4 ? (double)BitConverter.ToSingle(Bytes(4)) : BitConverter.ToDouble(Bytes(8)),
        0x6E => len == 4 ? I32() / 10000m : (((long)I32() << 32) | (uint)I32()) / 10000m,
        0x6F when len == 4 => new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16()),
        0x6F => new DateTime(1900, 1, 1).AddDays(I32()).AddMilliseconds(Math.Round((uint)I32() * 10 / 3.0)),
        _ => new Guid(Bytes(16)),
    };
}

sealed class TdsConnection
{
    readonly Stream s; readonly int spid; readonly bool verbose;
    readonly Session ses = new();
    int packetSize = 4096; byte packetId; bool loggedIn;

    public TdsConnection(Stream stream, int spid, bool verbose) { s = stream; this.spid = spid; this.verbose = verbose; }

    public void Run()
    {
        try
        {
            for (var (type, status, data) = ReadMessage(); data != null; (type, status, data) = ReadMessage())
            {
                // The client's PRELOGIN options are ignored and the same fixed answer is always
                // sent, unlike SQL Server, which takes the client's encryption request into
                // account.
                if (type == 0x12) { PreLogin(); continue; }
                if (type == 0x10 ? !Login(data) : !loggedIn) return;
                if (type == 0x10) continue;
                // No work is cancelled here, since each request has already run to completion
                // before the next message is read. SQL Server stops the running request before it
                // acknowledges.
                if (type == 0x06) { Send(new W().Done(0xFD, 0x20)); continue; }   // ATTENTION: nothing is running any more
                var w = new W();
                // On a connection reset, only the current database is restored here, unlike SQL
                // Server, which also resets other session state such as SET options and temporary
                // objects.
                if ((status & 0x18) != 0 && !Store.Eq(ses.Db, ses.LoginDb))   // reset connection (pooling): back to the login database
                {
                    w.Env(1, ses.LoginDb, ses.Db);
                    ses.Db = ses.LoginDb;
                }
                ses.NoCount = false;
                if (type == 0x01) Batch(w, data);
                else if (type == 0x03) Rpc(w, data);
                else if (type == 0x0E) w.Msg(0xAA, 50000, 16, "Transactions are not supported by the SQL Server stand-in.").Done(0xFD, 0x02);
                else return;
                Send(w);
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine($"connection {spid}: {e}"); }
        finally { s.Dispose(); }
    }

    (byte type, byte status, byte[] data) ReadMessage()
    {
        var ms = new MemoryStream(); var h = new byte[8]; byte type = 0, status = 0; bool first = true;
        while (true)
        {
            if (s.ReadAtLeast(h, 8, false) < 8) return (0, 0, null);
            int len = h[2] << 8 | h[3];
            if (len < 8) throw new IOException("bad TDS packet length");
            var body = new byte[len - 8];
            if (s.ReadAtLeast(body, body.Length, false) < body.Length) return (0, 0, null);
            if (first) { type = h[0]; status = h[1]; first = false; }
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    void Send(W w)
    {
        byte[] d = w.M.ToArray(); int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, d.Length - off); bool last = off + n >= d.Length;
            var pkt = new byte[n + 8];
            pkt[0] = 0x04; pkt[1] = (byte)(last ? 1 : 0); pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
            pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)spid; pkt[6] = ++packetId;
            Array.Copy(d, off, pkt, 8, n);
            s.Write(pkt);
            off += n;
        } while (off < d.Length);
        s.Flush();
    }

    void PreLogin()
    {
        // options: VERSION (16.0.2000), ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT, THREADID, MARS off
        var opts = new (byte token, byte[] data)[]
        {
            (0, new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }),
            (3, BitConverter.GetBytes(spid)), (4, new byte[] { 0 }),
        };
        var w = new W(); int off = opts.Length * 5 + 1;
        foreach (var (token, data) in opts) { w.B(token).B(off >> 8).B(off).B(data.Length >> 8).B(data.Length); off += data.Length; }
        w.B(0xFF);
        foreach (var (_, data) in opts) w.Raw(data);
        Send(w);
    }

    bool Login(byte[] d)
    {
        int U16At(int o) => d[o] | d[o + 1] << 8;
        string Str(int at, bool password = false)
        {
            int off = U16At(at), len = U16At(at + 2) * 2;
            if (off + len > d.Length) return "";
            var b = d.AsSpan(off, len).ToArray();
            if (password) for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }
        string user = Str(40), password = Str(44, true), dbName = Str(68);
        bool integrated = (d[25] & 0x80) != 0 || U16At(80) > 0;
        int requested = BitConverter.ToInt32(d, 8);
        var w = new W();
        Db db = null;
        lock (Store.Lock) db = Store.FindDb(dbName == "" ? "master" : dbName);
        if (verbose) Console.WriteLine($"[{spid}] login user={user} db={dbName} integrated={integrated}");
        // Integrated (Windows) logins are always refused here, unlike SQL Server, which can accept
        // them when Windows authentication is set up.
        if (integrated)
            w.Msg(0xAA, 18452, 14, "Login failed. The login is from an untrusted domain and cannot be used with Windows authentication.");
        else if (!Store.Eq(user, Store.User) || password != Store.Password)
            w.Msg(0xAA, 18456, 14, $"Login failed for user '{user}'.");
        else if (db == null)
            w.Msg(0xAA, 4060, 11, $"Cannot open database \"{dbName}\" requested by the login. The login failed.")
             .Msg(0xAA, 18456, 14, $"Login failed for user '{user}'.");
        else
        {
            packetSize = requested >= 512 && requested <= 32767 ? requested : 4096;
            ses.User = user; ses.Db = ses.LoginDb = db.Name;
            w.Env(1, db.Name, "master").Msg(0xAB, 5701, 0, $"Changed database context to '{db.Name}'.", 2)
             .EnvCollation().Env(2, "us_english", "").Msg(0xAB, 5703, 0, "Changed language setting to us_english.")
             .LoginAck().Env(4, packetSize.ToString(), "4096").Done(0xFD, 0);
            Send(w);
            loggedIn = true;
            return true;
        }
        Send(w.Done(0xFD, 0x02));
        return false;
    }

    void Batch(W w, byte[] d)
    {
        int skip = d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;     // ALL_HEADERS
        if (skip < 4 || skip > d.Length) skip = 0;
        string sql = Encoding.Unicode.GetString(d, skip, d.Length - skip);
        if (verbose) Console.WriteLine($"[{spid}] batch: {Cut(sql)}");
        Write(w, SqlServerStandIn.Batch.Run(ses, sql), false);
    }

    static string Cut(string s) => s != null && s.Length > 300 ? s[..300] + "..." : s;

    static readonly Dictionary<int, string> ProcIds = new() { [10] = "sp_executesql", [11] = "sp_prepare", [12] = "sp_execute", [13] = "sp_prepexec", [15] = "sp_unprepare" };

    void Rpc(W w, byte[] d)
    {
        int skip = d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;
        var r = new Rd(d, skip < 4 || skip > d.Length ? 0 : skip);
        while (r.More)
        {
            List<Result> results;
            try
            {
                int n = r.U16();
                string proc = n == 0xFFFF ? (ProcIds.TryGetValue(r.U16(), out var name) ? name : "sp_" + n) : r.Str(n);
                r.U16();   // option flags
                var args = new List<(string, object)>();
                while (r.More && r.Peek is not (0x80 or 0xFE or 0xFF))
                {
                    string pname = r.Str(r.U8());
                    r.U8();   // status flags
                    args.Add((pname == "" ? null : pname, r.Value()));
                }
                if (r.More) r.U8();   // batch separator
                if (verbose) Console.WriteLine($"[{spid}] rpc {proc}: " + string.Join(", ", args.Select(a => $"{a.Item1}={Cut(Store.Format(a.Item2))}")));
                results = SqlServerStandIn.Batch.Proc(ses, proc, args);
            }
            catch (SqlError e) { results = new List<Result> { new Result { Error = e } }; r.Pos = int.MaxValue / 2; }
            Write(w, results, true);
            if (r.More) w.M.GetBuffer()[w.M.Length - 12] |= 0x01;   // DONEPROC status: DONE_MORE
        }
    }

    /// <summary>Tokens for statement results: DONE per statement (DONEINPROC + RETURNSTATUS + DONEPROC for RPC).</summary>
    void Write(W w, List<Result> results, bool rpc)
    {
        int doneToken = rpc ? 0xFF : 0xFD; bool failed = false;
        for (int i = 0; i < results.Count; i++)
        {
            var r = results[i];
            int more = rpc || i < results.Count - 1 ? 0x01 : 0;
            if (r.NewDb != null) w.Env(1, r.NewDb, r.OldDb).Msg(0xAB, 5701, 0, $"Changed database context to '{r.NewDb}'.");
            if (r.Error != null && verbose) Console.WriteLine($"[{spid}] error {r.Error.Number}: {r.Error.Message}");
            if (r.Error != null) w.Msg(0xAA, r.Error.Number, r.Error.Class, r.Error.Message).Done(doneToken, 0x02 | more);
            else if (r.Cols != null) w.Rows(r.Cols, r.Rows).Done(doneToken, more | (r.Count >= 0 ? 0x10 : 0), 0xC1, Math.Max(0, r.Count));
            else w.Done(doneToken, more | (r.Count >= 0 ? 0x10 : 0), 0, Math.Max(0, r.Count));
            failed |= r.Error != null;
        }
        // The return status is 1 if any result failed and 0 otherwise, unlike SQL Server, which
        // returns the procedure's own return value.
        if (rpc) w.B(0x79).I32(failed ? 1 : 0).Done(0xFE, failed ? 0x02 : 0);
        else if (results.Count == 0) w.Done(0xFD, 0);
    }
}
