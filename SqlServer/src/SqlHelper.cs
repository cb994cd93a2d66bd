/*
 * Small helpers used by Write for SQL Server identifiers and connection strings.
 */
using System.Data.SqlClient;

namespace SqlServer
{
    /// <summary>
    /// 连接串与对象名的小工具
    /// </summary>
    internal static class SqlHelper
    {
        /// <summary>
        /// 对象名加方括号，名称中的 ] 写成 ]]
        /// </summary>
        internal static string Quote(string name)
        {
            // Doubling ] keeps the name a single identifier: a]b becomes [a]]b].
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// 把连接串的数据库换成 dbName
        /// </summary>
        internal static string WithDatabase(string connStr, string dbName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connStr);
            // Other settings from connStr, such as server and credentials, stay as they were.
            builder.InitialCatalog = dbName;
            return builder.ConnectionString;
        }
    }
}
