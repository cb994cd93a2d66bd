// Stand-in for SQL Server, for this project's tests and start script; it speaks a small part of
// TDS (Tds.cs) and keeps its data in memory (Store.cs). This file runs the small part of
// T-SQL the tray tool and its tests send (USE, CREATE DATABASE/TABLE, DROP, INSERT, SELECT,
// UPDATE, DELETE, SET options, EXEC sp_executesql / sp_addextendedproperty, and the catalog
// queries of the data layer) against the in-memory state of Store.cs. Every answer is computed
// from that state; a statement it does not understand is an error (102), never an empty
// success. The first error ends the batch, as a compile error would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>What one statement produced. Cols != null: a result set. Count >= 0: DONE_COUNT.</summary>
sealed class Result
{
    public List<OutCol> Cols; public List<object[]> Rows;
    public long Count = -1; public string NewDb, OldDb; public SqlError Error;
}

/// <summary>A result column; Kind: i INT4, I INT8, b BIT, s NVARCHAR (everything else is sent as text).</summary>
sealed class OutCol { public string Name, Type; public char Kind; }

enum TK { Word, Ident, Num, Str, Var, Sym, End }
sealed class Tok { public TK K; public string V; public int S, E; }

/// <summary>Expression / condition tree. Ops: c (constant), col, neg, bin, fn, agg, and, or, not, cmp, like, isnull, in.</summary>
sealed class Node
{
    public string Op, Name; public object Val; public Node[] A; public int Idx = -1; public Col Col;
    public Node(string op, string name = null, object val = null, params Node[] a) { Op = op; Name = name; Val = val; A = a; }
}

sealed class Batch
{
    /// <summary>Query 7c of the data layer (columns of a table); matched after collapsing whitespace.</summary>
    const string ColumnsSql = @"SELECT c.name AS ColumnName, t.name AS TypeName, c.max_length AS MaxLength, c.precision AS [Precision], c.scale AS Scale,
 c.is_nullable AS IsNullable, c.is_identity AS IsIdentity,
 CAST(CASE WHEN EXISTS (SELECT 1 FROM sys.index_columns ic JOIN sys.indexes i ON i.object_id = ic.object_id AND i.index_id = ic.index_id WHERE i.is_primary_key = 1 AND ic.object_id = c.object_id AND ic.column_id = c.column_id) THEN 1 ELSE 0 END AS bit) AS IsPrimary,
 dc.definition AS DefaultValue, CAST(ep.value AS nvarchar(4000)) AS Description
FROM sys.columns c
JOIN sys.types t ON t.user_type_id = c.user_type_id
LEFT JOIN sys.default_constraints dc ON dc.object_id = c.default_object_id
LEFT JOIN sys.extended_properties ep ON ep.major_id = c.object_id AND ep.minor_id = c.column_id AND ep.name = 'MS_Description'
WHERE c.object_id = OBJECT_ID(@tableName)
ORDER BY c.column_id";
    static readonly string ColumnsKey = Squash(ColumnsSql);
    static string Squash(string s) => Regex.Replace(Regex.Replace(s, @"\s+", " "), @" ?([(),=.;\[\]]) ?", "$1").Trim().TrimEnd(';').ToLowerInvariant();

    static readonly HashSet<string> Reserved = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "FROM", "WHERE", "ORDER", "GROUP", "BY", "HAVING", "AND", "OR", "NOT", "INSERT", "UPDATE", "DELETE", "VALUES", "SET",
        "INTO", "AS", "ON", "JOIN", "LIKE", "IS", "NULL", "IN", "BETWEEN", "ASC", "DESC", "CREATE", "DROP", "USE", "EXEC", "EXECUTE",
        "TOP", "DEFAULT", "CONSTRAINT", "PRIMARY", "KEY", "IDENTITY", "COLLATE", "UNION", "DISTINCT", "ALTER", "BEGIN", "END", "GO",
    };
    static readonly string[] Starters = { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "USE", "EXEC", "EXECUTE", "SET", "ALTER", "BEGIN" };
    static readonly string[] CmpOps = { "=", "<>", "!=", "<", ">", "<=", ">=", "!<", "!>" };

    readonly Session ses; readonly Dictionary<string, object> prm; readonly List<Result> results;
    readonly string src; readonly List<Tok> t; int p;
    List<object[]> aggRows;

    Batch(Session ses, string sql, Dictionary<string, object> prm, List<Result> results)
    { this.ses = ses; this.prm = prm; this.results = results; src = sql; t = Lex(sql); }

    // ================================================================ entry points

    /// <summary>Runs a SQL batch (parameters by @name for sp_executesql).</summary>
    public static List<Result> Run(Session ses, string sql, Dictionary<string, object> prm = null) => Guarded(r => RunInto(ses, sql, prm, r));

    /// <summary>Runs an RPC request: a procedure by name with (name or null, value) arguments.</summary>
    public static List<Result> Proc(Session ses, string name, List<(string, object)> args) =>
        Guarded(r => new Batch(ses, "", null, r).ExecProc(name, args));

    static List<Result> Guarded(Action<List<Result>> run)
    {
        var results = new List<Result>();
        lock (Store.Lock)
        {
            // A failed statement ends the whole batch here, even one that SQL Server ends only by
            // itself, such as a duplicate key (2627) or NULL in a NOT NULL column (515).
            // Statements that ran before it keep their changes, because nothing is rolled back.
            try { run(results); }
            catch (SqlError e) { results.Add(new Result { Error = e }); }
            catch (Exception e) { results.Add(new Result { Error = new SqlError(50000, "Stand-in internal error: " + e.Message) }); }
        }
        return results;
    }

    static void RunInto(Session ses, string sql, Dictionary<string, object> prm, List<Result> results)
    {
        // Only the data layer's column query, compared after Squash collapses whitespace and
        // lowercases it, is answered from Store. SQL Server runs any valid catalog query. Here the
        // same join written differently goes to the parser, which has no JOIN or sys.columns, and
        // fails.
        if (Squash(sql) == ColumnsKey) { results.Add(ColumnsOf(ses, Param(prm, "@tableName"))); return; }
        var b = new Batch(ses, sql, prm, results);
        while (true)
        {
            while (b.Sym(";")) { }
            if (b.Cur.K == TK.End) break;
            int n = results.Count;
            b.Statement();
            if (ses.NoCount) for (int i = n; i < results.Count; i++) results[i].Count = -1;
        }
    }

    static object Param(Dictionary<string, object> prm, string name) =>
        prm != null && prm.TryGetValue(name, out var v) ? v : throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");

    // ================================================================ lexer

    static List<Tok> Lex(string s)
    {
        var l = new List<Tok>(); int i = 0, n = s.Length;
        static bool WordChar(char ch) => char.IsLetterOrDigit(ch) || ch is '_' or '$' or '#' or '@';
        while (true)
        {
            while (i < n)
                if (char.IsWhiteSpace(s[i])) i++;
                else if (s[i] == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; }
                else if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; }
                else break;
            if (i >= n) { l.Add(new Tok { K = TK.End, V = "", S = n, E = n }); return l; }
            int st = i; char c = s[i]; TK k; string v;
            if (c is '[' or '"' or '\'' || (c is 'N' or 'n' && i + 1 < n && s[i + 1] == '\''))
            {
                if (c is 'N' or 'n') i++;
                char close = s[i] == '[' ? ']' : s[i];
                k = s[i++] == '\'' ? TK.Str : TK.Ident;
                var sb = new StringBuilder();
                while (true)
                {
                    if (i >= n) throw new SqlError(105, $"Unclosed quotation mark after the character string '{sb}'.");
                    if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                v = sb.ToString();
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i + 1 < n && s[i] is 'e' or 'E' && (char.IsDigit(s[i + 1]) || s[i + 1] is '-' or '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                k = TK.Num; v = s[st..i];
            }
            else if (c == '@') { i++; while (i < n && WordChar(s[i])) i++; k = TK.Var; v = s[st..i]; }
            else if (char.IsLetter(c) || c is '_' or '#') { while (i < n && WordChar(s[i])) i++; k = TK.Word; v = s[st..i]; }
            else { i += i + 1 < n && s.Substring(i, 2) is "<>" or "!=" or "<=" or ">=" or "!<" or "!>" ? 2 : 1; k = TK.Sym; v = s[st..i]; }
            l.Add(new Tok { K = k, V = v, S = st, E = i });
        }
    }

    // ================================================================ parser helpers

    Tok Cur => t[p];
    Tok At(int ahead) => t[Math.Min(p + ahead, t.Count - 1)];
    bool IsKw(string k, int ahead = 0) => At(ahead).K == TK.Word && Store.Eq(At(ahead).V, k);
    bool Kw(string k) { if (!IsKw(k)) return false; p++; return true; }
    void ExpectKw(string k) { if (!Kw(k)) throw Syntax(); }
    bool IsSym(string s, int ahead = 0) => At(ahead).K == TK.Sym && At(ahead).V == s;
    bool Sym(string s) { if (!IsSym(s)) return false; p++; return true; }
    void Expect(string s) { if (!Sym(s)) throw Syntax(); }
    bool IsName => Cur.K == TK.Ident || (Cur.K == TK.Word && !Reserved.Contains(Cur.V));
    string Ident() => !IsName ? throw Syntax() : Cur.V != "" ? t[p++].V : throw new SqlError(1038, "An object or column name is missing or empty. For SELECT INTO statements, verify each column has a name. For other statements, look for empty alias names. Aliases defined as \"\" or [] are not allowed. Change the alias to a valid name.", 15);
    bool AtStatementEnd => Cur.K == TK.End || IsSym(";") || Starters.Any(k => IsKw(k));
    SqlError Syntax() { var k = Cur.K == TK.End && p > 0 ? t[p - 1] : Cur; return new SqlError(102, $"Incorrect syntax near '{src[k.S..k.E]}'."); }

    /// <summary>A name of 1-3 parts: [db].[dbo].[T], dbo.T, db..T, T.</summary>
    List<string> Name() { var parts = new List<string> { Ident() }; while (Sym(".")) parts.Add(IsSym(".") ? "" : Ident()); return parts; }

    long SignedInt() { bool neg = Sym("-"); long v = Cur.K == TK.Num && long.TryParse(Cur.V, out v) ? v : throw Syntax(); p++; return neg ? -v : v; }

    /// <summary>Finds a table of the current (or named) database; sys.databases and sys.tables when allowSys.</summary>
    Table Resolve(List<string> parts, bool allowSys = false) => Resolve(parts, out _, allowSys);
    Table Resolve(List<string> parts, out Db db, bool allowSys = false)
    {
        var invalid = new SqlError(208, $"Invalid object name '{string.Join(".", parts)}'.");
        string schema = parts.Count >= 2 && parts[^2] != "" ? parts[^2] : "dbo";
        db = parts.Count > 3 ? null : Store.FindDb(parts.Count == 3 ? parts[0] : ses.Db);
        if (db == null) throw invalid;
        if (allowSys && Store.Eq(schema, "sys") && SysTable(db, parts[^1]) is Table v) return v;
        return Store.Eq(schema, "dbo") ? db.Find(parts[^1]) ?? throw invalid : throw invalid;
    }

    static Col C(string name, string type, int len = 0) => new() { Name = name, Type = type, Length = len };

    /// <summary>The catalog views a plain SELECT may read, built from the state.</summary>
    static Table SysTable(Db db, string name)
    {
        // Only sys.databases and sys.tables exist, each with just a name and an id column, while
        // SQL Server exposes many more catalog views and columns.
        var v = new Table { Name = name };
        bool dbs = Store.Eq(name, "databases");
        if (!dbs && !Store.Eq(name, "tables")) return null;
        v.Cols.AddRange(new[] { C("name", "nvarchar", 128), C(dbs ? "database_id" : "object_id", "int") });
        v.Rows.AddRange(dbs ? Store.Dbs.Select(d => new object[] { d.Name, (long)d.Id }) : db.Tables.Select(x => new object[] { x.Name, (long)x.Id }));
        return v;
    }

    // ================================================================ statements

    void Statement()
    {
        if (Kw("USE")) Use();
        else if (Kw("CREATE")) { if (Kw("DATABASE")) CreateDb(); else if (Kw("TABLE")) CreateTable(); else throw Syntax(); }
        else if (Kw("DROP")) Drop();
        else if (Kw("EXEC") || Kw("EXECUTE")) Exec();
        else if (Kw("INSERT")) Insert();
        else if (Kw("SELECT")) results.Add(Select());
        else if (Kw("UPDATE")) Update();
        else if (Kw("DELETE")) Delete();
        else if (Kw("SET")) Set();
        else throw Syntax();
    }

    void Use()
    {
        string name = Ident();
        var db = Store.FindDb(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        results.Add(new Result { NewDb = db.Name, OldDb = ses.Db });   // ENVCHANGE tells the client
        ses.Db = db.Name;
    }

    void CreateDb()
    {
        string name = Ident();
        if (Store.FindDb(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        Store.Dbs.Add(new Db { Name = name, Id = Store.Dbs.Max(d => d.Id) + 1 });
        results.Add(new Result());
    }

    void Drop()
    {
        bool table = Kw("TABLE");
        if (!table) ExpectKw("DATABASE");
        bool ifExists = IsKw("IF") && IsKw("EXISTS", 1);
        if (ifExists) p += 2;
        do
        {
            var parts = table ? Name() : new List<string> { Ident() };
            Table tb = null; Db db = null;
            if (table) try { tb = Resolve(parts, out db); } catch (SqlError) { }
            else db = Store.FindDb(parts[0]);
            if (table ? tb == null : db == null)
            {
                if (ifExists) continue;
                throw new SqlError(3701, $"Cannot drop the {(table ? "table" : "database")} '{string.Join(".", parts)}', because it does not exist or you do not have permission.");
            }
            if (table) { db.Tables.Remove(tb); continue; }
            // Only Id 1 counts as a system database here. SQL Server also refuses to drop tempdb,
            // model and msdb.
            if (db.Id == 1) throw new SqlError(3708, $"Cannot drop the database '{db.Name}' because it is a system database.");
            if (Store.Eq(ses.Db, db.Name)) throw new SqlError(3702, $"Cannot drop database \"{db.Name}\" because it is currently in use.");
            Store.Dbs.Remove(db);
        } while (Sym(","));
        results.Add(new Result());
    }

    void CreateTable()
    {
        var parts = Name();
        string tname = parts[^1], dbName = parts.Count == 3 ? parts[0] : ses.Db;
        if (parts.Count > 3) throw Syntax();
        var db = Store.FindDb(dbName) ?? throw new SqlError(2702, $"Database '{dbName}' does not exist.");
        if (parts.Count >= 2 && parts[^2] != "" && !Store.Eq(parts[^2], "dbo"))
            throw new SqlError(2760, $"The specified schema name \"{parts[^2]}\" either does not exist or you do not have permission to use it.");
        if (db.HasObject(tname)) throw new SqlError(2714, $"There is already an object named '{tname}' in the database.");
        var tb = new Table { Name = tname, Id = Store.NewId() };
        var pk = new List<string>(); string pkName = null; bool pkSeen = false;
        var explicitNull = new HashSet<Col>(); var names = new List<string>();

        void PrimaryKey(string cname, string column)
        {
            if (pkSeen) throw new SqlError(8110, $"Cannot add multiple PRIMARY KEY constraints to table '{tname}'.");
            pkSeen = true; pkName = cname;
            if (!Kw("CLUSTERED")) Kw("NONCLUSTERED");
            if (column != null) { pk.Add(column); return; }
            Expect("(");
            do { pk.Add(Ident()); if (!Kw("ASC")) Kw("DESC"); } while (Sym(","));
            Expect(")");
        }

        void Column()
        {
            var c = new Col { Name = Ident() };
            if (tb.Find(c.Name) >= 0) throw new SqlError(2705, $"Column names in each table must be unique. Column name '{c.Name}' in table '{tname}' is specified more than once.");
            string type = Ident();
            var args = new List<int>();
            if (Sym("(")) { do args.Add(Kw("MAX") ? -1 : (int)SignedInt()); while (Sym(",")); Expect(")"); }
            Store.SetType(c, type, args, tb.Cols.Count + 1);
            bool? nullable = null;
            while (true)
            {
                if (Kw("IDENTITY"))
                {
                    if (tb.Cols.Any(x => x.Identity)) throw new SqlError(2744, $"Multiple identity columns specified for table '{tname}'. Only one identity column per table is allowed.");
                    if (Store.Family(c.Type) != 'i' && !(c.Type is "decimal" or "numeric" && c.Scale == 0))
                        throw new SqlError(2749, $"Identity column '{c.Name}' must be of data type int, bigint, smallint, tinyint, or decimal or numeric with a scale of 0, and constrained to be nonnullable.");
                    c.Identity = true;
                    if (Sym("(")) { c.Seed = SignedInt(); Expect(","); c.Incr = SignedInt(); Expect(")"); }
                }
                else if (Kw("NOT")) { ExpectKw("NULL"); nullable = false; }
                else if (Kw("NULL")) nullable = true;
                else if (Kw("COLLATE")) Ident();
                else
                {
                    string cn = Kw("CONSTRAINT") ? Ident() : null;
                    if (cn != null) names.Add(cn);
                    if (Kw("DEFAULT"))
                    {
                        if (c.Default != null) throw Syntax();
                        c.DefaultName = cn ?? $"DF__{Cut(tname, 9)}__{Cut(c.Name, 5)}__{Store.NewId():X8}";
                        c.Default = DefaultDefinition();
                    }
                    else if (Kw("PRIMARY")) { ExpectKw("KEY"); PrimaryKey(cn, c.Name); }
                    else if (cn != null) throw Syntax();
                    else break;
                }
            }
            if (c.Identity && nullable == true) throw new SqlError(8147, $"Could not create IDENTITY attribute on nullable column '{c.Name}', table '{tname}'.");
            if (nullable == true) explicitNull.Add(c);
            c.Nullable = nullable ?? !c.Identity;
            tb.Cols.Add(c);
        }

        Expect("(");
        while (true)
        {
            string cname = Kw("CONSTRAINT") ? Ident() : null;
            if (cname != null) names.Add(cname);
            if (Kw("PRIMARY")) { ExpectKw("KEY"); PrimaryKey(cname, null); }
            else if (cname != null) throw Syntax();
            else Column();
            if (Sym(",")) { if (Sym(")")) break; continue; }   // a trailing comma before ) is accepted
            Expect(")"); break;
        }
        foreach (string k in pk)
        {
            int i = tb.Find(k);
            if (i < 0) throw new SqlError(1911, $"Column name '{k}' does not exist in the target table or view.");
            if (explicitNull.Contains(tb.Cols[i])) throw new SqlError(8111, $"Cannot define PRIMARY KEY constraint on nullable column in table '{tname}'.");
            tb.Cols[i].Pk = true; tb.Cols[i].Nullable = false;
        }
        if (pk.Count > 0) tb.PkName = pkName ?? $"PK__{Cut(tname, 8)}__{Store.NewId():X16}";
        foreach (string n in names)
            if (db.HasObject(n) || Store.Eq(n, tname) || names.Count(x => Store.Eq(x, n)) > 1)
                throw new SqlError(2714, $"There is already an object named '{n}' in the database.");
        db.Tables.Add(tb);
        results.Add(new Result());
    }

    static string Cut(string s, int n) => s.Length > n ? s[..n] : s;

    /// <summary>The text after DEFAULT as sys.default_constraints keeps it: ('x'), ((0)), (getdate()).</summary>
    string DefaultDefinition()
    {
        int a = p;
        Bind(Expr(), null, true);
        int b = p - 1;
        while (t[a].K == TK.Sym && t[a].V == "(" && Matching(a) == b) { a++; b--; }
        string inner = src.Substring(t[a].S, t[b].E - t[a].S);
        bool number = (a == b && t[a].K == TK.Num) || (b == a + 1 && t[a].V == "-" && t[b].K == TK.Num);
        return number ? "((" + inner + "))" : "(" + inner + ")";
    }

    int Matching(int open)
    {
        for (int i = open, depth = 0; i < t.Count; i++)
            if (t[i].K == TK.Sym && t[i].V == "(") depth++;
            else if (t[i].K == TK.Sym && t[i].V == ")" && --depth == 0) return i;
        return -1;
    }

    object EvalDefault(Col c)
    {
        if (c.Default == null) return null;
        var b = new Batch(ses, c.Default, null, null);
        return Store.Coerce(b.Eval(b.Bind(b.Expr(), null, true), null), c);
    }

    void Exec()
    {
        // The return-status variable is skipped and never assigned.
        if (Cur.K == TK.Var && IsSym("=", 1)) p += 2;   // EXEC @ret = proc
        var parts = Name();
        var args = new List<(string, object)>();
        if (!AtStatementEnd)
            do
            {
                string n = null;
                if (Cur.K == TK.Var && IsSym("=", 1)) { n = Cur.V; p += 2; }
                args.Add((n, Kw("DEFAULT") ? null : Eval(Bind(Expr(), null, true), null)));
                // OUTPUT and OUT are accepted, but no output value is ever sent back, unlike SQL
                // Server.
                if (!Kw("OUTPUT")) Kw("OUT");
            } while (Sym(","));
        ExecProc(string.Join(".", parts), args);
    }

    /// <summary>The procedures the stand-in knows: sp_executesql and sp_addextendedproperty.</summary>
    void ExecProc(string name, List<(string name, object value)> args)
    {
        string proc = name.Split('.')[^1].Trim('[', ']').ToLowerInvariant();
        if (proc == "sp_addextendedproperty") { AddExtendedProperty(args); return; }
        if (proc != "sp_executesql") throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        if (args.Count == 0) throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
        string stmt = Store.Format(args[0].value) ?? "", decl = args.Count > 1 ? Store.Format(args[1].value) ?? "" : "";
        var declared = Lex(decl).Where(x => x.K == TK.Var && !x.V.StartsWith("@@")).Select(x => x.V).ToList();
        var prm = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        for (int i = 2; i < args.Count; i++)
        {
            string n = args[i].name ?? (i - 2 < declared.Count ? declared[i - 2] : throw new SqlError(8144, "Procedure or function sp_executesql has too many arguments specified."));
            prm[n.StartsWith("@") ? n : "@" + n] = args[i].value;
        }
        foreach (string d in declared)
            if (!prm.ContainsKey(d)) throw new SqlError(8178, $"The parameterized query '({decl})' expects the parameter '{d}', which was not supplied.");
        RunInto(ses, stmt, prm, results);
    }

    /// <summary>MS_Description and other properties of a table (level1) or of one of its columns (level2).</summary>
    void AddExtendedProperty(List<(string name, object value)> args)
    {
        var order = new[] { "@name", "@value", "@level0type", "@level0name", "@level1type", "@level1name", "@level2type", "@level2name" };
        var a = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Count; i++)
        {
            string key = args[i].name ?? (i < order.Length ? order[i] : null);
            if (key == null || !order.Contains(key, StringComparer.OrdinalIgnoreCase))
                throw new SqlError(8145, $"{key ?? "An argument"} is not a parameter for procedure sp_addextendedproperty.");
            a[key] = Store.Format(args[i].value);
        }
        string Get(string k) => a.TryGetValue(k, out var v) ? v : null;
        string name = Get("@name") ?? throw new SqlError(201, "Procedure or function 'sp_addextendedproperty' expects parameter '@name', which was not supplied.");
        string l0t = Get("@level0type"), l1t = Get("@level1type"), l1n = Get("@level1name"), l2t = Get("@level2type"), l2n = Get("@level2name");
        string path = string.Join(".", new[] { Get("@level0name"), l1n, l2n }.Where(x => x != null));
        Dictionary<string, string> props = null;
        var tb = Store.FindDb(ses.Db)?.Find(l1n ?? "");
        if (Store.Eq(l0t, "SCHEMA") && Store.Eq(Get("@level0name"), "dbo") && Store.Eq(l1t, "TABLE") && tb != null)
        {
            if (l2t == null && l2n == null) props = tb.Props;
            else if (Store.Eq(l2t, "COLUMN") && tb.Find(l2n ?? "") is int i && i >= 0) props = tb.Cols[i].Props;
        }
        if (props == null) throw new SqlError(15135, $"Object is invalid. Extended properties are not permitted on '{path}', or the object does not exist.");
        if (props.ContainsKey(name)) throw new SqlError(15233, $"Property cannot be added. Property '{name}' already exists for '{path}'.");
        props[name] = Get("@value");
        results.Add(new Result());
    }

    void Insert()
    {
        Kw("INTO");
        var tb = Resolve(Name(), out var db);
        List<int> cols = null;
        if (Sym("("))
        {
            cols = new List<int>();
            do
            {
                string n = Name()[^1]; int i = tb.Find(n);
                if (i < 0) throw new SqlError(207, $"Invalid column name '{n}'.");
                if (cols.Contains(i)) throw new SqlError(264, $"The column name '{n}' is specified more than once in the SET clause or column list of an INSERT. A column cannot be assigned more than one value in the same clause.");
                // IDENTITY_INSERT is not an accepted SET option, so an explicit identity value is
                // always refused. SQL Server allows it once IDENTITY_INSERT is ON.
                if (tb.Cols[i].Identity) throw new SqlError(544, $"Cannot insert explicit value for identity column in table '{tb.Name}' when IDENTITY_INSERT is set to OFF.");
                cols.Add(i);
            } while (Sym(","));
            Expect(")");
        }
        var values = new List<Node[]>();
        if (Kw("DEFAULT")) { ExpectKw("VALUES"); cols = new List<int>(); values.Add(Array.Empty<Node>()); }
        else
        {
            ExpectKw("VALUES");
            do
            {
                Expect("(");
                var list = new List<Node>();
                do list.Add(Kw("DEFAULT") ? null : Bind(Expr(), null, true)); while (Sym(","));
                Expect(")");
                values.Add(list.ToArray());
            } while (Sym(","));
        }
        cols ??= Enumerable.Range(0, tb.Cols.Count).Where(i => !tb.Cols[i].Identity).ToList();
        var idCol = tb.Cols.Find(c => c.Identity);
        long? ident = idCol?.LastIdentity;
        var added = new List<object[]>();
        foreach (var vals in values)
        {
            if (vals.Length != cols.Count)
                throw new SqlError(vals.Length < cols.Count ? 109 : 110, $"There are {(vals.Length < cols.Count ? "more" : "fewer")} columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
            var row = new object[tb.Cols.Count];
            for (int ci = 0; ci < tb.Cols.Count; ci++)
            {
                var c = tb.Cols[ci]; int k = cols.IndexOf(ci);
                if (k >= 0 && vals[k] != null) row[ci] = Store.Coerce(Eval(vals[k], null), c);
                else if (c.Identity) row[ci] = ident = ident == null ? c.Seed : ident + c.Incr;
                else row[ci] = EvalDefault(c);
                if (row[ci] == null && !c.Nullable)
                    throw new SqlError(515, $"Cannot insert the value NULL into column '{c.Name}', table '{db.Name}.dbo.{tb.Name}'; column does not allow nulls. INSERT fails.");
            }
            added.Add(row);
        }
        CheckKey(tb, tb.Rows.Concat(added));
        tb.Rows.AddRange(added);
        // The identity counter moves only when the whole INSERT succeeds. SQL Server also uses up
        // identity values on a failed insert, which leaves gaps.
        if (idCol != null && ident != null) ses.LastIdentity = idCol.LastIdentity = ident;
        results.Add(new Result { Count = added.Count });
    }

    static void CheckKey(Table tb, IEnumerable<object[]> rows)
    {
        var key = Enumerable.Range(0, tb.Cols.Count).Where(i => tb.Cols[i].Pk).ToArray();
        var seen = new HashSet<string>();
        foreach (var r in key.Length == 0 ? Enumerable.Empty<object[]>() : rows)
        {
            string k = string.Join(", ", key.Select(i => Store.Format(r[i], tb.Cols[i].Type)));
            if (!seen.Add(k.ToUpperInvariant()))
                throw new SqlError(2627, $"Violation of PRIMARY KEY constraint '{tb.PkName}'. Cannot insert duplicate key in object 'dbo.{tb.Name}'. The duplicate key value is ({k}).");
        }
    }

    void Update()
    {
        var tb = Resolve(Name(), out var db);
        ExpectKw("SET");
        var sets = new List<(int, Node)>();
        do
        {
            string n = Name()[^1]; int i = tb.Find(n);
            if (i < 0) throw new SqlError(207, $"Invalid column name '{n}'.");
            if (tb.Cols[i].Identity) throw new SqlError(8102, $"Cannot update identity column '{tb.Cols[i].Name}'.");
            Expect("=");
            sets.Add((i, Kw("DEFAULT") ? null : Bind(Expr(), tb)));
        } while (Sym(","));
        var where = Kw("WHERE") ? Bind(Cond(), tb) : null;
        var rows = tb.Rows.ToList(); int count = 0;
        for (int r = 0; r < rows.Count; r++)
        {
            if (where != null && Eval(where, rows[r]) is not true) continue;
            var copy = (object[])rows[r].Clone();
            foreach (var (ci, e) in sets)
            {
                var c = tb.Cols[ci];
                copy[ci] = e == null ? EvalDefault(c) : Store.Coerce(Eval(e, rows[r]), c);
                if (copy[ci] == null && !c.Nullable)
                    throw new SqlError(515, $"Cannot insert the value NULL into column '{c.Name}', table '{db.Name}.dbo.{tb.Name}'; column does not allow nulls. UPDATE fails.");
            }
            rows[r] = copy; count++;
        }
        CheckKey(tb, rows);
        tb.Rows.Clear(); tb.Rows.AddRange(rows);
        results.Add(new Result { Count = count });
    }

    void Delete()
    {
        Kw("FROM");
        var tb = Resolve(Name());
        var where = Kw("WHERE") ? Bind(Cond(), tb) : null;
        results.Add(new Result { Count = tb.Rows.RemoveAll(r => where == null || Eval(where, r) is true) });
    }

    static readonly string[] SetOptions = ("NOCOUNT ANSI_NULLS QUOTED_IDENTIFIER ANSI_PADDING ANSI_WARNINGS ARITHABORT CONCAT_NULL_YIELDS_NULL NUMERIC_ROUNDABORT "
        + "XACT_ABORT IMPLICIT_TRANSACTIONS FMTONLY NO_BROWSETABLE TEXTSIZE LANGUAGE DATEFORMAT DATEFIRST LOCK_TIMEOUT DEADLOCK_PRIORITY ROWCOUNT").Split(' ');

    /// <summary>SET option[, option] value: accepted, only NOCOUNT has an effect; variables are not supported.</summary>
    void Set()
    {
        if (Cur.K == TK.Var) throw new SqlError(137, $"Must declare the scalar variable \"{Cur.V}\".");
        bool nocount = false;
        do
        {
            if (Cur.K != TK.Word || !SetOptions.Contains(Cur.V, StringComparer.OrdinalIgnoreCase)) throw new SqlError(195, $"'{Cur.V}' is not a recognized SET option.");
            nocount |= Store.Eq(t[p++].V, "NOCOUNT");
        } while (Sym(","));
        Sym("-");
        if (Cur.K is not (TK.Word or TK.Num or TK.Str)) throw Syntax();
        // Every listed option is accepted, but only NOCOUNT changes anything; for example, SET
        // ANSI_NULLS OFF has no effect here. The value is not checked either: any word, number or
        // string is taken, and NOCOUNT is turned on only by ON. SQL Server rejects a bad value.
        if (nocount) ses.NoCount = Store.Eq(Cur.V, "ON");
        p++;
        results.Add(new Result());
    }

    // ================================================================ SELECT

    Result Select()
    {
        aggRows = null;
        long top = -1;
        if (Kw("TOP")) { bool par = Sym("("); top = (long)(Store.Coerce(Eval(Bind(par ? Expr() : Factor(), null, true), null), C("", "bigint")) ?? -1L); if (par) Expect(")"); }
        var items = new List<(Node e, string alias)>();   // e == null: *
        do
        {
            if (Sym("*")) items.Add((null, null));
            else if (IsName && IsSym(".", 1) && IsSym("*", 2)) { p += 3; items.Add((null, null)); }
            else
            {
                var e = Expr(); string alias = null;
                if (Kw("AS") || IsName || Cur.K == TK.Str) alias = Cur.K is TK.Str or TK.Ident or TK.Word ? t[p++].V : throw Syntax();
                items.Add((e, alias));
            }
        } while (Sym(","));
        var tb = Kw("FROM") ? Resolve(Name(), true) : null;
        // SQL Server rejects a column prefix that names no table or alias in FROM. Here any
        // qualifier is accepted, and only the last part of the name is looked up.
        if (tb != null && (Kw("AS") || IsName)) Ident();   // table alias: qualifiers are not checked
        var where = Kw("WHERE") ? Bind(Cond(), tb) : null;
        var order = new List<(Node key, bool desc)>();
        if (Kw("ORDER") && Kw("BY"))
            do { var k = Expr(); bool desc = Kw("DESC"); if (!desc) Kw("ASC"); order.Add((k, desc)); } while (Sym(","));

        // bind: expand *, resolve columns and ORDER BY aliases / positions
        var outs = new List<(Node e, string name)>();
        foreach (var (e, alias) in items)
        {
            if (e != null) { outs.Add((Bind(e, tb), alias ?? (e.Op == "col" ? e.Col.Name : ""))); continue; }
            if (tb == null) throw new SqlError(263, "Must specify table to select from.");
            outs.AddRange(tb.Cols.Select((c, i) => (new Node("col") { Idx = i, Col = c }, c.Name)));
        }
        for (int i = 0; i < order.Count; i++)
        {
            var k = order[i].key; int j;
            if (k.Op == "c" && k.Val is long pos)
                order[i] = (pos >= 1 && pos <= outs.Count ? outs[(int)pos - 1].e : throw new SqlError(108, $"The ORDER BY position number {pos} is out of range of the number of items in the select list."), order[i].desc);
            else if (k.Op == "col" && !((string)k.Val).Contains('.') && (j = outs.FindIndex(o => Store.Eq(o.name, k.Name))) >= 0 && (tb == null || tb.Find(k.Name) < 0 || outs[j].e.Op == "col"))
                order[i] = (outs[j].e, order[i].desc);
            else Bind(k, tb);
        }

        // run
        var rows = tb == null ? new List<object[]> { Array.Empty<object>() } : tb.Rows.Where(r => where == null || Eval(where, r) is true).ToList();
        List<object[]> data;
        // There is no GROUP BY (the keyword is reserved, so it is a syntax error). Any aggregate
        // in the select list makes the whole filtered row set one group and gives one row, and
        // ORDER BY is not applied to it.
        if (outs.Any(o => HasAgg(o.e)))
        {
            if (outs.Select(o => ColOutsideAgg(o.e)).FirstOrDefault(x => x != null) is Node bad)
                throw new SqlError(8120, $"Column '{tb?.Name}.{bad.Col.Name}' is invalid in the select list because it is not contained in either an aggregate function or the GROUP BY clause.");
            aggRows = rows;
            data = new List<object[]> { outs.Select(o => Eval(o.e, null)).ToArray() };
        }
        else
        {
            int Compare(object[] x, object[] y)
            {
                for (int i = 0; i < x.Length; i++)
                {
                    int c = x[i] == null ? (y[i] == null ? 0 : -1) : y[i] == null ? 1 : Store.Compare(x[i], y[i]).Value;
                    if (c != 0) return order[i].desc ? -c : c;
                }
                return 0;
            }
            if (order.Count > 0)   // OrderBy is a stable sort
                rows = rows.Select(r => (r, keys: order.Select(o => Eval(o.key, r)).ToArray()))
                           .OrderBy(x => x.keys, Comparer<object[]>.Create(Compare)).Select(x => x.r).ToList();
            data = rows.Select(r => outs.Select(o => Eval(o.e, r)).ToArray()).ToList();
        }
        if (top >= 0 && data.Count > top) data = data.Take((int)top).ToList();

        var cols = outs.Select((o, i) =>
        {
            if (o.e.Op == "col") return new OutCol { Name = o.name, Kind = Store.Kind(o.e.Col), Type = o.e.Col.Type };
            var vals = data.Select(r => r[i]).Where(v => v != null).ToList();
            // A computed column takes its type from the values it produced, not from the
            // expression. All booleans give bit, and all whole numbers give int, or bigint if any
            // is out of int range. Decimals, floats, dates, text, and an all-NULL or empty column
            // are sent as nvarchar text, where SQL Server would send the expression's own type.
            char kind = vals.Count == 0 ? 's' : vals.All(v => v is bool) ? 'b' : !vals.All(v => v is long) ? 's'
                      : vals.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? 'i' : 'I';
            return new OutCol { Name = o.name, Kind = kind };
        }).ToList();
        return new Result { Cols = cols, Rows = data, Count = data.Count };
    }

    /// <summary>OBJECT_ID(name) for a user table of the current (or named) database; null if there is none.</summary>
    static Table TableByName(Session ses, object name)
    {
        try
        {
            var b = new Batch(ses, Store.Format(name) ?? "", null, null);
            var parts = b.Name();
            return b.Cur.K == TK.End ? b.Resolve(parts) : null;
        }
        catch (SqlError) { return null; }
    }

    static bool HasAgg(Node n) => n.Op == "agg" || n.A.Any(HasAgg);
    static Node ColOutsideAgg(Node n) => n.Op == "col" ? n : n.Op == "agg" ? null : n.A.Select(ColOutsideAgg).FirstOrDefault(x => x != null);

    /// <summary>Query 7c: the columns of a table of the current database (no rows if there is no such table).</summary>
    static Result ColumnsOf(Session ses, object tableName)
    {
        var tb = TableByName(ses, tableName);
        var rows = tb == null ? new List<object[]>() : tb.Cols.Select(c => new object[]
        {
            c.Name, c.Type, (long)Store.MaxLength(c), (long)c.Precision, (long)c.Scale, c.Nullable, c.Identity, c.Pk, c.Default,
            c.Props.TryGetValue("MS_Description", out var d) ? d : null,
        }).ToList();
        var w = "ColumnName s TypeName s MaxLength i Precision i Scale i IsNullable b IsIdentity b IsPrimary b DefaultValue s Description s".Split(' ');
        var cols = Enumerable.Range(0, w.Length / 2).Select(i => new OutCol { Name = w[2 * i], Kind = w[2 * i + 1][0] }).ToList();
        return new Result { Cols = cols, Rows = rows, Count = rows.Count };
    }

    // ================================================================ expressions and conditions

    Node Cond() { var l = AndCond(); while (Kw("OR")) l = new Node("or", null, null, l, AndCond()); return l; }
    Node AndCond() { var l = NotCond(); while (Kw("AND")) l = new Node("and", null, null, l, NotCond()); return l; }

    Node NotCond() => Kw("NOT") ? new Node("not", null, null, NotCond()) : Predicate();

    Node Predicate()
    {
        if (IsSym("("))   // a condition in parentheses, unless it turns out to be an expression
        {
            int save = p;
            try
            {
                p++; var c = Cond(); Expect(")");
                if (!(Cur.K == TK.Sym && (CmpOps.Contains(Cur.V) || Cur.V is "+" or "-" or "*" or "/" or "%"))
                    && !new[] { "LIKE", "IS", "IN", "NOT" }.Any(k => IsKw(k))) return c;
            }
            catch (SqlError) { }
            p = save;
        }
        var l = Expr();
        if (Cur.K == TK.Sym && CmpOps.Contains(Cur.V)) { string op = t[p++].V; return new Node("cmp", op, null, l, Expr()); }
        if (Kw("IS")) { bool not = Kw("NOT"); ExpectKw("NULL"); return new Node("isnull", null, not, l); }
        bool neg = Kw("NOT");
        if (Kw("LIKE")) return new Node("like", null, neg, l, Expr());
        if (!Kw("IN")) throw Syntax();
        Expect("(");
        var list = new List<Node> { l };
        do list.Add(Expr()); while (Sym(","));
        Expect(")");
        return new Node("in", null, neg, list.ToArray());
    }

    Node Expr() { var l = Term(); while (IsSym("+") || IsSym("-")) l = new Node("bin", t[p++].V, null, l, Term()); return l; }
    Node Term() { var l = Factor(); while (IsSym("*") || IsSym("/") || IsSym("%")) l = new Node("bin", t[p++].V, null, l, Factor()); return l; }

    static readonly string[] Aggregates = { "count", "max", "min", "sum" };

    Node Factor()
    {
        if (Sym("-")) return new Node("neg", null, null, Factor());
        if (Sym("+")) return Factor();
        if (Sym("(")) { var e = Expr(); Expect(")"); return e; }
        var tok = Cur;
        switch (tok.K)
        {
            case TK.Num:
                p++;
                object v = tok.V.IndexOfAny(new[] { 'e', 'E' }) >= 0 ? double.Parse(tok.V, CultureInfo.InvariantCulture)
                         : !tok.V.Contains('.') && long.TryParse(tok.V, out long l) ? (object)l
                         : decimal.Parse(tok.V, CultureInfo.InvariantCulture);
                return new Node("c", null, v);
            case TK.Str: p++; return new Node("c", null, tok.V);
            case TK.Var: p++; return tok.V.StartsWith("@@") ? new Node("fn", tok.V.ToLowerInvariant()) : new Node("c", null, Param(prm, tok.V));
            case TK.Word when Store.Eq(tok.V, "NULL"): p++; return new Node("c");
            case TK.Word when Store.Eq(tok.V, "CURRENT_TIMESTAMP"): p++; return new Node("fn", "getdate");
            case TK.Word or TK.Ident when IsName:
                var parts = Name();
                if (parts.Count > 1 || !Sym("(")) return new Node("col", parts[^1], string.Join(".", parts));
                string f = parts[0].ToLowerInvariant();
                if (Aggregates.Contains(f))
                {
                    Node arg = f == "count" && Sym("*") ? null : Expr();
                    Expect(")");
                    return arg == null ? new Node("agg", f) : new Node("agg", f, null, arg);
                }
                var args = new List<Node>();
                if (!IsSym(")")) do args.Add(Expr()); while (Sym(","));
                Expect(")");
                return new Node("fn", f, null, args.ToArray());
        }
        throw Syntax();
    }

    /// <summary>Resolves column references against tb (noColumns: a context where columns are not allowed).</summary>
    Node Bind(Node n, Table tb, bool noColumns = false)
    {
        foreach (var a in n.A) Bind(a, tb, noColumns);
        if (n.Op != "col" || n.Col != null) return n;
        if (noColumns)
            throw new SqlError(128, $"The name \"{n.Name}\" is not permitted in this context. Valid expressions are constants, constant expressions, and (in some contexts) variables. Column names are not permitted.");
        n.Idx = tb?.Find(n.Name) ?? -1;
        n.Col = n.Idx >= 0 ? tb.Cols[n.Idx] : throw new SqlError(207, $"Invalid column name '{n.Name}'.");
        return n;
    }

    object Eval(Node n, object[] row)
    {
        object E(int i) => Eval(n.A[i], row);
        bool? B(int i) => E(i) is bool b ? b : null;
        switch (n.Op)
        {
            case "c": return n.Val;
            case "col": return row[n.Idx];
            case "neg": return E(0) switch { null => null, long l => -l, decimal d => -d, double f => -f, _ => throw new SqlError(8117, "Operand data type nvarchar is invalid for minus operator.") };
            case "bin": return Arith(n.Name, E(0), E(1));
            case "fn": return Function(n.Name, n.A.Select(a => Eval(a, row)).ToArray());
            case "agg": return Aggregate(n);
            case "and": { var a = B(0); if (a == false) return false; var b = B(1); return b == false ? false : a == true && b == true ? true : null; }
            case "or": { var a = B(0); if (a == true) return true; var b = B(1); return b == true ? true : a == false && b == false ? false : null; }
            case "not": return !B(0);
            case "isnull": return (E(0) == null) != (bool)n.Val;
            case "cmp":
                int? c = Store.Compare(E(0), E(1));
                return c == null ? null : n.Name switch { "=" => c == 0, "<>" or "!=" => c != 0, "<" => c < 0, ">" => c > 0, "<=" or "!>" => c <= 0, _ => c >= 0 };
            case "like":
                object s = E(0), pat = E(1);
                return s == null || pat == null ? null : Like(Store.Format(s), Store.Format(pat)) != (bool)n.Val;
            default:   // in
                var v = E(0);
                return v == null ? null : Enumerable.Range(1, n.A.Length - 1).Any(i => Store.Compare(v, E(i)) == 0) != (bool)n.Val;
        }
    }

    static bool Like(string s, string pattern)
    {
        // % and _ wildcards, [set] / [^set] character classes
        string re = Regex.Replace(pattern, @"\[\^?[^\]]*\]|%|_|[^%_\[]+|\[", m => m.Value switch
        {
            "%" => ".*", "_" => ".", "[" => @"\[",
            var v when v.StartsWith("[") => "[" + (v[1] == '^' ? "^" + Regex.Escape(v[2..^1]) : Regex.Escape(v[1..^1])) + "]",
            var v => Regex.Escape(v),
        });
        return Regex.IsMatch(s.TrimEnd(), "^" + re + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }

    static object Arith(string op, object a, object b)
    {
        if (a == null || b == null) return null;
        if (op == "+" && a is string sa && b is string sb) return sa + sb;
        if (a is DateTime d && op is "+" or "-" && Store.IsNum(b)) return d.AddDays((op == "-" ? -1 : 1) * Convert.ToDouble(b));
        object Num(object v) => v is bool x ? (x ? 1L : 0L) : v is string s ? Store.Coerce(s, C("", s.Contains('.') ? "float" : "bigint"))
            : Store.IsNum(v) ? v : throw new SqlError(402, $"The data types are incompatible in the '{op}' operator.");
        a = Num(a); b = Num(b);
        if (op is "/" or "%" && Convert.ToDouble(b) == 0) throw new SqlError(8134, "Divide by zero error encountered.");
        try
        {
            if (a is long x && b is long y) return checked(op switch { "+" => x + y, "-" => x - y, "*" => x * y, "/" => x / y, _ => x % y });
            if (a is double || b is double)
            {
                double f = Convert.ToDouble(a), g = Convert.ToDouble(b);
                return op switch { "+" => f + g, "-" => f - g, "*" => f * g, "/" => f / g, _ => f % g };
            }
            decimal m = Convert.ToDecimal(a), n = Convert.ToDecimal(b);
            return op switch { "+" => m + n, "-" => m - n, "*" => m * n, "/" => m / n, _ => m % n };
        }
        catch (OverflowException) { throw new SqlError(8115, "Arithmetic overflow error converting expression to data type int."); }
    }

    object Aggregate(Node n)
    {
        if (aggRows == null) throw new SqlError(147, "An aggregate may not appear in the WHERE clause unless it is in a subquery contained in a HAVING clause or a select list.");
        if (n.A.Length == 0) return (long)aggRows.Count;
        var vals = aggRows.Select(r => Eval(n.A[0], r)).Where(v => v != null).ToList();
        if (n.Name == "count") return (long)vals.Count;
        return vals.Count == 0 ? null : vals.Aggregate((x, y) => n.Name switch
        {
            "max" => Store.Compare(x, y) >= 0 ? x : y,
            "min" => Store.Compare(x, y) <= 0 ? x : y,
            _ => Arith("+", x, y),
        });
    }

    object Function(string name, object[] a)
    {
        int need = name switch
        {
            "getdate" or "sysdatetime" or "getutcdate" or "newid" or "scope_identity" or "@@identity" or "@@version" or "@@servername" or "suser_sname" or "user_name" => 0,
            "len" or "upper" or "lower" or "object_id" => 1, "isnull" => 2, "db_name" => Math.Min(a.Length, 1),
            _ => throw new SqlError(195, $"'{name}' is not a recognized built-in function name."),
        };
        if (a.Length != need) throw new SqlError(174, $"The {name} function requires {need} argument(s).");
        return name switch
        {
            "getdate" or "sysdatetime" => DateTime.Now,
            "getutcdate" => DateTime.UtcNow,
            "newid" => Guid.NewGuid(),
            "db_name" => a.Length == 0 ? ses.Db : Store.Dbs.Find(d => Store.Compare((long)d.Id, a[0]) == 0)?.Name,
            "scope_identity" or "@@identity" => ses.LastIdentity,
            "@@version" => "Microsoft SQL Server 2022 (stand-in for tests, TDS 7.4, in memory)",
            "@@servername" => "STANDIN",
            "isnull" => a[0] ?? a[1],
            "len" => a[0] == null ? null : (long)Store.Format(a[0]).TrimEnd().Length,
            "upper" => Store.Format(a[0])?.ToUpperInvariant(),
            "lower" => Store.Format(a[0])?.ToLowerInvariant(),
            "object_id" => (long?)TableByName(ses, a[0])?.Id,
            _ => ses.User,   // suser_sname, user_name
        };
    }
}
