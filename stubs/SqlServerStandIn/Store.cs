// Stand-in for SQL Server, for this project's tests and start script; it speaks a small part of
// TDS (Tds.cs) and keeps its data in memory. This file: the in-memory state
// (databases, tables, columns, rows, extended properties), SQL type facts as the catalog views
// report them, and value conversion / comparison / formatting. Everything lives in memory and is
// guarded by Store.Lock; nothing is written to disk.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SqlServerStandIn;

/// <summary>An error as SQL Server reports it (number, class, message).</summary>
sealed class SqlError : Exception
{
    public readonly int Number; public readonly byte Class;
    public SqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}

sealed class Col
{
    public string Name, Type;                 // Type: lower-case SQL type name
    public int Length, Precision, Scale;      // Length: declared size (chars/bytes), -1 = max, 0 = none
    public bool Nullable = true, Identity, Pk;
    public long Seed = 1, Incr = 1; public long? LastIdentity;
    public string DefaultName, Default;      // Default: definition as sys.default_constraints keeps it
    public readonly Dictionary<string, string> Props = new(StringComparer.OrdinalIgnoreCase);
}

sealed class Table
{
    public string Name, PkName; public int Id;
    public readonly List<Col> Cols = new();
    public readonly List<object[]> Rows = new();
    public readonly Dictionary<string, string> Props = new(StringComparer.OrdinalIgnoreCase);
    public int Find(string col) => Cols.FindIndex(c => Store.Eq(c.Name, col));
}

sealed class Db
{
    public string Name; public int Id;
    public readonly List<Table> Tables = new();
    public Table Find(string name) => Tables.Find(t => Store.Eq(t.Name, name));
    /// <summary>Names of tables and constraints: one namespace per database (schema dbo).</summary>
    public bool HasObject(string name) => Tables.Any(t => Store.Eq(t.Name, name) || Store.Eq(t.PkName, name) || t.Cols.Any(c => Store.Eq(c.DefaultName, name)));
}

/// <summary>Per-connection state.</summary>
sealed class Session
{
    public string Db = "master", LoginDb = "master", User = "sa";
    public bool NoCount; public object LastIdentity;
}

static class Store
{
    public static readonly object Lock = new();
    public static readonly List<Db> Dbs = new() { new Db { Name = "master", Id = 1 } };
    static int nextId = 1000;
    public static string User = "sa", Password = "Passw0rd";

    public static bool Eq(string a, string b) => a != null && b != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    public static Db FindDb(string name) => Dbs.Find(d => Eq(d.Name, name));
    public static int NewId() => ++nextId;

    // ---- type facts: (max_length, precision, scale) of the types without a size
    static readonly Dictionary<string, (int len, int prec, int scale)> Fixed = new(StringComparer.OrdinalIgnoreCase)
    {
        ["int"] = (4, 10, 0), ["bigint"] = (8, 19, 0), ["smallint"] = (2, 5, 0), ["tinyint"] = (1, 3, 0), ["bit"] = (1, 1, 0),
        ["money"] = (8, 19, 4), ["smallmoney"] = (4, 10, 4), ["float"] = (8, 53, 0), ["real"] = (4, 24, 0),
        ["datetime"] = (8, 23, 3), ["smalldatetime"] = (4, 16, 0), ["date"] = (3, 10, 0), ["datetime2"] = (8, 27, 7),
        ["time"] = (5, 16, 7), ["datetimeoffset"] = (10, 34, 7), ["uniqueidentifier"] = (16, 0, 0), ["text"] = (16, 0, 0),
        ["ntext"] = (16, 0, 0), ["image"] = (16, 0, 0), ["xml"] = (-1, 0, 0), ["sql_variant"] = (8016, 0, 0),
        ["timestamp"] = (8, 0, 0), ["sysname"] = (256, 0, 0),
    };
    static readonly string[] Sized = { "char", "varchar", "nchar", "nvarchar", "binary", "varbinary" };
    static readonly string[] Scaled = { "decimal", "numeric" };
    static readonly string[] OptionalScale = { "float", "datetime2", "time", "datetimeoffset" };

    /// <summary>Checks a declared type and fills Type/Length/Precision/Scale; args are the numbers in (..), "max" as -1.</summary>
    public static void SetType(Col c, string type, List<int> args, int colNo)
    {
        string t = type.ToLowerInvariant();
        c.Type = t;
        if (Sized.Contains(t))
        {
            int max = t.StartsWith("n") ? 4000 : 8000;
            c.Length = args.Count == 0 ? 1 : args[0];
            if (args.Count > 1) throw new SqlError(102, "Incorrect syntax near ','.");
            if (c.Length > max || c.Length == 0 || c.Length < -1)
                throw new SqlError(2717, $"The size ({c.Length}) given to the column '{c.Name}' exceeds the maximum allowed for any data type ({max}).");
        }
        else if (Scaled.Contains(t))
        {
            c.Precision = args.Count > 0 ? args[0] : 18; c.Scale = args.Count > 1 ? args[1] : 0;
            if (c.Precision < 1 || c.Precision > 38 || c.Scale < 0 || c.Scale > c.Precision)
                throw new SqlError(2750, $"Column or parameter #{colNo}: Specified column precision {c.Precision} is greater than the maximum precision of 38.");
        }
        else if (Fixed.TryGetValue(t, out var f))
        {
            if (args.Count > 0 && !OptionalScale.Contains(t))
                throw new SqlError(2716, $"Column, parameter, or variable #{colNo}: Cannot specify a column width on data type {t}.");
            c.Precision = f.prec; c.Scale = f.scale;
        }
        else throw new SqlError(2715, $"Column, parameter, or variable #{colNo}: Cannot find data type {type}.");
    }

    /// <summary>sys.columns.max_length</summary>
    public static int MaxLength(Col c)
    {
        if (Sized.Contains(c.Type)) return c.Length == -1 ? -1 : c.Type.StartsWith("n") ? 2 * c.Length : c.Length;
        if (Scaled.Contains(c.Type)) return c.Precision <= 9 ? 5 : c.Precision <= 19 ? 9 : c.Precision <= 28 ? 13 : 17;
        return Fixed[c.Type].len;
    }

    /// <summary>Value family of a type: i integer, b bit, d decimal, f float, t date/time, g guid, s text.</summary>
    public static char Family(string type) => type switch
    {
        "int" or "bigint" or "smallint" or "tinyint" => 'i',
        "bit" => 'b',
        "decimal" or "numeric" or "money" or "smallmoney" => 'd',
        "float" or "real" => 'f',
        "datetime" or "smalldatetime" or "date" or "datetime2" => 't',
        "uniqueidentifier" => 'g',
        _ => 's',
    };

    /// <summary>The TDS column kind a stored column is sent as: i INT4, I INT8, b BIT, s NVARCHAR.</summary>
    public static char Kind(Col c) => c.Type == "bigint" ? 'I' : Family(c.Type) == 'i' ? 'i' : c.Type == "bit" ? 'b' : 's';

    // ---- values: null, long, bool, decimal, double, string, DateTime, Guid, byte[]

    public static bool IsNum(object v) => v is long or decimal or double or bool;

    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    /// <summary>Converts a value for storing in column c (SQL Server's implicit conversions, roughly).</summary>
    public static object Coerce(object v, Col c)
    {
        if (v == null) return null;
        switch (Family(c.Type))
        {
            case 'i':
                long l = (long)decimal.Truncate(Num(v, c.Type));
                var (lo, hi) = c.Type switch { "int" => (int.MinValue, int.MaxValue), "smallint" => (short.MinValue, short.MaxValue), "tinyint" => (0, 255), _ => (long.MinValue, long.MaxValue) };
                return l >= lo && l <= hi ? l : throw new SqlError(8115, $"Arithmetic overflow error converting expression to data type {c.Type}.");
            case 'b': return v is string bs && bs.Trim() is var t && (Eq(t, "true") || Eq(t, "false")) ? Eq(t, "true") : Num(v, "bit") != 0;
            case 'd': return decimal.Parse(decimal.Round(Num(v, c.Type), c.Scale, MidpointRounding.AwayFromZero).ToString("F" + c.Scale, Inv), Inv);
            case 'f': return v is double f ? f : (double)Num(v, c.Type);
            case 't': return c.Type == "date" ? AsDate(v).Date : AsDate(v);
            case 'g':
                return v is Guid ? v : v is string gs && Guid.TryParse(gs, out var g) ? g
                    : throw new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
            default:
                string s = Format(v);
                if (c.Length > 0 && s.Length > c.Length) throw new SqlError(8152, "String or binary data would be truncated.");
                return c.Type is "char" or "nchar" ? s.PadRight(c.Length) : s;
        }
    }

    /// <summary>A value as a number, for a column or comparison of the given type.</summary>
    static decimal Num(object v, string type) => v switch
    {
        bool b => b ? 1 : 0,
        string s when decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d) => d,
        string s => throw new SqlError(245, $"Conversion failed when converting the varchar value '{s}' to data type {type}."),
        long or decimal or double => Convert.ToDecimal(v, Inv),
        _ => throw new SqlError(206, $"Operand type clash: {v.GetType().Name} is incompatible with {type}"),
    };

    static DateTime AsDate(object v) =>
        v is DateTime d ? d
        : v is string s && (DateTime.TryParse(s.Trim(), Inv, DateTimeStyles.AllowWhiteSpaces, out d)
                            || DateTime.TryParseExact(s.Trim(), new[] { "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.fff" }, Inv, DateTimeStyles.None, out d)) ? d
        : throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");

    /// <summary>Three-way comparison; null when either side is NULL.</summary>
    public static int? Compare(object a, object b)
    {
        if (a == null || b == null) return null;
        if (IsNum(a) && (IsNum(b) || b is string) || IsNum(b) && a is string)
            return a is double || b is double ? (a is double x ? x : (double)Num(a, "float")).CompareTo(b is double y ? y : (double)Num(b, "float"))
                                              : Num(a, "int").CompareTo(Num(b, "int"));
        if (a is DateTime || b is DateTime) return AsDate(a).CompareTo(AsDate(b));
        return string.Compare(Format(a).TrimEnd(), Format(b).TrimEnd(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Text form of a value, as CAST(v AS nvarchar) would give it.</summary>
    public static string Format(object v, string type = null) => v switch
    {
        null => null,
        string s => s,
        bool b => b ? "1" : "0",
        DateTime d => d.ToString(type == "date" ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fff", Inv),
        Guid g => g.ToString().ToUpperInvariant(),
        byte[] bytes => "0x" + Convert.ToHexString(bytes),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString(),
    };
}
