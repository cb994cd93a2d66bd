/*
 * Runs SQL Server DDL for IWrite. CREATE DATABASE runs against ConnStr as given. CREATE TABLE,
 * plus one description statement per described column, runs against ConnStr switched to the
 * table's database. Every statement goes through Execute, which opens its own connection and turns
 * a SqlException into a logged false.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Comm;
using Entity;
using ICreate;

namespace SqlServer
{
    /// <summary>
    /// SqlServer 建库建表
    /// </summary>
    public class Write : IWrite
    {
        public string ConnStr { get; set; }

        /// <summary>
        /// 新建 DBName 指定的数据库
        /// </summary>
        public bool CreateDB(ServiceInfo serverInfo)
        {
            return Execute(ConnStr, "CREATE DATABASE " + SqlHelper.Quote(serverInfo.DBName));
        }

        /// <summary>
        /// 在 Table.DataBaseInfo.DBName 中建表：列由 FillColumn 拼接，主键取 PrimaryName，描述由 FillDesc 添加
        /// </summary>
        public bool CreateTable(Table tableInfo)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("CREATE TABLE [dbo]." + SqlHelper.Quote(tableInfo.TableName) + " (");
            foreach (Column column in tableInfo.ColumnsInfo)
            {
                // Each column's TableName is set from the table before FillColumn and FillDesc use
                // it.
                column.TableName = tableInfo.TableName;
                sql.Append(column.ColumnsName.FillColumn(column));
            }
            if (tableInfo.PrimaryName != null && tableInfo.PrimaryName.Count > 0)
            {
                List<string> keys = tableInfo.PrimaryName.ConvertAll(k => SqlHelper.Quote(k) + " ASC");
                sql.Append(" CONSTRAINT " + SqlHelper.Quote("PK_" + tableInfo.TableName) + " PRIMARY KEY CLUSTERED (" + string.Join(",", keys) + ")");
            }
            // Trailing spaces and commas are cut before the closing bracket, so a separator left
            // after the last piece does not reach the server.
            string create = sql.ToString().TrimEnd(' ', ',') + ")";
            string connStr = SqlHelper.WithDatabase(ConnStr, tableInfo.DataBaseInfo.DBName);
            // Descriptions are added only after the table exists; a failed CREATE returns false at
            // once.
            if (!Execute(connStr, create))
            {
                return false;
            }
            foreach (Column column in tableInfo.ColumnsInfo)
            {
                // Columns without a description are skipped; the first failed description stops
                // the loop and leaves the already created table in place.
                if (!string.IsNullOrEmpty(column.Destion) && !Execute(connStr, "".FillDesc(column)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool Execute(string connStr, string sql)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (SqlException ex)
            {
                Log.WriteBusLog(ex, sql);
                return false;
            }
        }
    }
}
