/*
 * Extension methods that prepare text and SQL Server schema script pieces. One method rewrites or
 * strips punctuation, line breaks and SQL keywords from any value, and a companion reports whether
 * a string holds such content. Another maps a SqlDbType to a padded C# type name. The last two
 * build T-SQL from a Column entity: a column definition for a table script, and a call that sets
 * the column's MS_Description extended property. No state is shared; FillColumn and FillDesc read
 * only their Column argument, not the string they extend.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Entity;

namespace Comm
{
    public static class StringExtend
    {


        /// <summary>
        /// Null gives an empty string. Otherwise ToString() runs once and each replacement acts on
        /// the previous result. For example "O'Neil, 50%" becomes "O‘Neil， 50％". Each pattern is a
        /// literal; IgnoreCase only affects the keyword passes.
        /// </summary>
        public static string FilterSpecailCharacter(this object text)
        {
            string strText = "";

            if (text != null)
            {
                strText = text.ToString();
                // Commas, quotes, percent, double dash and semicolons are swapped for full-width
                // look-alikes rather than removed, so the text keeps its length and shape.
                strText = Regex.Replace(strText, ",", @"，", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "'", @"‘", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "\"", @"“", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "%", @"％", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "--", @"－－", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, ";", @"；", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "&", @"", RegexOptions.IgnoreCase);
                // Only a '<' right after a space and a '>' right before one are removed, so "a<b"
                // passes unchanged.
                strText = Regex.Replace(strText, " <", @"", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "> ", @"", RegexOptions.IgnoreCase);
                // "\r\n" is removed before a lone "\n", so Windows line breaks vanish whole; a
                // '\r' not followed by '\n' is kept.
                strText = Regex.Replace(strText, "\r\n", "", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "\n", "", RegexOptions.IgnoreCase);
                // Keyword removal is case-insensitive, so "SeLeCt" is dropped as well.
                strText = Regex.Replace(strText, "select", "", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "insert", "", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "update", "", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "delete", "", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "create", "", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "drop", "", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "delcare", "", RegexOptions.IgnoreCase);
                // Each run of exactly seven spaces is removed, so fourteen spaces vanish and six
                // are left alone.
                strText = Regex.Replace(strText, "       ", "", RegexOptions.IgnoreCase);
                strText = Regex.Replace(strText, "declare", "", RegexOptions.IgnoreCase);
                // Trim comes last so spaces exposed by the removals above are also cut from the
                // ends.
                strText = strText.Trim();

            }
            return strText;
        }
        /// <summary>
        /// 是否存在禁止字符
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsFilterSpecailChar(this string text)
        {
            string strText = "";

            // Null input reports false; the first match found returns true. Keywords are found
            // whatever their case, as the filter removes them.
            if (text != null)
            {
                strText = text.ToLowerInvariant();
                if (strText.IndexOf(",") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("'") > -1)
                {
                    return true;
                }
                // Unlike the filter, a backslash counts here, while a double quote is not checked.
                if (strText.IndexOf(@"\") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("%") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("--") > -1)
                {
                    return true;
                }
                if (strText.IndexOf(";") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("&") > -1)
                {
                    return true;
                }
                if (strText.IndexOf(" <") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("> ") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("\n") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("\r\n") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("select") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("insert") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("update") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("delete") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("create") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("drop") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("delcare") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("declare") > -1)
                {
                    return true;
                }
                if (strText.IndexOf("       ") > -1)
                {
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// Returns a C# type name padded with one space on each side. For example, Money gives "
        /// decimal " and NText gives " string ". Every SqlDbType not handled below, and any value
        /// outside the enum, gives "".
        /// </summary>
        public static string ReturnDBType(this SqlDbType db)
        {
            string result = "";
            switch (db)
            {
                case SqlDbType.BigInt:
                    break;
                case SqlDbType.Binary:
                    break;
                case SqlDbType.Bit:
                    break;
                case SqlDbType.Char:
                    result = " char ";
                    break;
                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime:
                case SqlDbType.Date:
                case SqlDbType.DateTime2:
                    result = " DateTime ";
                    break;
                case SqlDbType.DateTimeOffset:
                    break;
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                    result = " decimal ";
                    break;
                case SqlDbType.Float:
                    result = " float ";
                    break;
                case SqlDbType.Image:
                    break;
                case SqlDbType.Int:
                    result = " int ";
                    break;

                case SqlDbType.NChar:
                case SqlDbType.NText:
                case SqlDbType.NVarChar:
                    result = " string ";
                    break;
                case SqlDbType.Real:
                    break;
                case SqlDbType.SmallInt:
                    break;
                case SqlDbType.SmallMoney:
                    break;
                case SqlDbType.Structured:
                    break;
                case SqlDbType.Text:
                    result = " string ";
                    break;
                case SqlDbType.Time:
                    break;
                case SqlDbType.Timestamp:
                    break;
                case SqlDbType.TinyInt:
                    break;
                case SqlDbType.Udt:
                    break;
                case SqlDbType.UniqueIdentifier:
                    break;
                case SqlDbType.VarBinary:
                    break;
                case SqlDbType.VarChar:
                    result = " string ";
                    break;
                case SqlDbType.Variant:
                    break;
                case SqlDbType.Xml:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Builds one column line of a CREATE TABLE body in a fixed order: name and type, identity,
        /// length, collation, nullability, then default or a comma. Example: Title, NVarChar,
        /// TypeLength "50", IsChinese, IsNull "T", no default gives "[Title] [NVarChar] (50)
        /// COLLATE Chinese_PRC_CI_AS NULL ,", with extra spaces between parts.
        /// </summary>
        public static string FillColumn(this string columnName, Column columnInfo)
        {
            // Starts with a space so the collation clause stays separated from the length or type
            // before it.
            StringBuilder IsChinese = new StringBuilder(" ");
            StringBuilder fillName = new StringBuilder();
            if (columnInfo.IsChinese)
            {
                IsChinese.Append(" COLLATE Chinese_PRC_CI_AS ");
            }
            // ColomnsType is an enum, so Concat writes its member name, e.g. "NVarChar".
            fillName.Append(string.Concat("[", columnInfo.ColumnsName, "] [",
                       columnInfo.ColomnsType, "] "));
            // IDENTITY(1,1) is added only for Int columns, even if IsIDENTITY is set on another
            // type.
            if (columnInfo.IsIDENTITY && columnInfo.ColomnsType == SqlDbType.Int)
            {
                fillName.Append(" IDENTITY(1,1) ");
            }
            // A length of "" or "4" is left out, so a plain int column gets no "(4)".
            if (columnInfo.TypeLength != "" && columnInfo.TypeLength != "4")
            {
                fillName.Append(" (" + columnInfo.TypeLength + ") ");
            }
            fillName.Append(IsChinese.ToString());
            // Only the exact value "T" gives NULL; anything else, including null or "t", gives NOT
            // NULL.
            if (columnInfo.IsNull == "T")
            {
                fillName.Append(" NULL ");
            }
            else
            {
                fillName.Append(" NOT NULL ");
            }
            if (!string.IsNullOrEmpty(columnInfo.DefaultValue))
            {
                // The default is written as a quoted string literal with single quotes doubled.
                // The constraint is named DF_<table>_<column>.
                fillName.Append(string.Concat("CONSTRAINT [DF_", columnInfo.TableName, "_",
                          columnInfo.ColumnsName, "]  DEFAULT ('", columnInfo.DefaultValue.Replace("'", "''"), "'), "));
            }
            else
            {
                // Both branches end the fragment with a comma, so consecutive column fragments
                // join into a comma-separated list.
                fillName.Append(",");
            }

            return fillName.ToString();
        }

        /// <summary>
        /// The string this extends is not used. A null Destion becomes an empty description, and
        /// its single quotes are doubled. Schema is fixed to dbo; TableName and ColumnsName are
        /// inserted as they are.
        /// </summary>
        public static string FillDesc(this string text, Column columnInfo)
        {
            return string.Concat("  EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'",
                         (columnInfo.Destion ?? "").Replace("'", "''"), "' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'",
                         columnInfo.TableName, "', @level2type=N'COLUMN', @level2name=N'",
                         columnInfo.ColumnsName, "' ");
        }


    }
}
