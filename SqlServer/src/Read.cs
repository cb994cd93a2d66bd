/*
 * Reads a SQL Server catalog and turns chosen tables into C# entity classes, stored procedure
 * scripts and data-layer classes. ConnStr must be set before any call: ReadDB, ReadTables and
 * GetData query through it directly, while ReadColumns points it at a named database and reads one
 * table's columns from the sys catalog views. The three Write methods pass the selected table
 * names through ReadSelected, which calls ReadColumns per table, and then build text from the
 * resulting Column lists. NameSpace, ClassName and FuncName are naming patterns read by those
 * generators, so they should be set before generating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Comm;
using Entity;
using Entity.Enum;
using ICreate;

namespace SqlServer
{
    /// <summary>
    /// SqlServer 读取库、表、列，并按表生成实体、存储过程、数据层代码
    /// </summary>
    public class Read : IRead
    {
        /// <summary>
        /// Used as given by ReadDB, ReadTables and GetData; ReadColumns hands it, with the database
        /// name, to SqlHelper.WithDatabase instead.
        /// </summary>
        public string ConnStr { get; set; }

        /// <summary>
        /// 命名空间命名方式：*N* 为库名
        /// </summary>
        public string NameSpace { get; set; }

        /// <summary>
        /// 类命名方式：*T* 为表名
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// 方法命名方式：*F* 为行为名（存储过程名为 表名_方法名）
        /// </summary>
        public string FuncName { get; set; }

        /// <summary>
        /// 一个表的列：类型、长度、可空、自增、主键、默认值、描述
        /// </summary>
        private const string ColumnsSql = @"SELECT c.name AS ColumnName, t.name AS TypeName, c.max_length AS MaxLength, c.precision AS [Precision], c.scale AS Scale,
 c.is_nullable AS IsNullable, c.is_identity AS IsIdentity,
 CAST(CASE WHEN EXISTS (SELECT 1 FROM sys.index_columns ic JOIN sys.indexes i ON i.object_id = ic.object_id AND i.index_id = ic.index_id WHERE i.is_primary_key = 1 AND ic.object_id = c.object_id AND ic.column_id = c.column_id) THEN 1 ELSE 0 END AS bit) AS IsPrimary,
 dc.definition AS DefaultValue, CAST(ep.value AS nvarchar(4000)) AS Description
FROM sys.columns c
JOIN sys.types t ON t.user_type_id = c.user_type_id
LEFT JOIN sys.default_constraints dc ON dc.object_id = c.default_object_id
LEFT JOIN sys.extended_properties ep ON ep.major_id = c.object_id AND ep.minor_id = c.column_id AND ep.name = 'MS_Description'
WHERE c.object_id = OBJECT_ID(@tableName)
ORDER BY c.column_id";

        /// <summary>
        /// 存储过程与数据层用到的行为
        /// </summary>
        private static readonly FunctionEnum[] ProcFunctions = { FunctionEnum.Add, FunctionEnum.Edit, FunctionEnum.Delete, FunctionEnum.QueryOne, FunctionEnum.QueryList, FunctionEnum.IsExist };

        #region 读取
        /// <summary>
        /// 服务器上的数据库
        /// </summary>
        public List<DataBase> ReadDB()
        {
            List<DataBase> list = new List<DataBase>();
            int record;
            // sys.databases lists the databases visible to the login, not only the one in the
            // connection string; each name becomes a DataBase with only DBName filled.
            foreach (string name in GetData("SELECT name FROM sys.databases ORDER BY name", "name", "", out record))
            {
                DataBase db = new DataBase();
                db.DBName = name;
                list.Add(db);
            }
            return list;
        }

        /// <summary>
        /// 连接串所指数据库的用户表
        /// </summary>
        public List<Table> ReadTables()
        {
            List<Table> list = new List<Table>();
            DataBase db = new DataBase();
            // sys.tables lists the tables of the connection's current database, so the DataBase
            // name is taken from the connection string's Initial Catalog. One DataBase instance is
            // shared by every Table returned.
            db.DBName = new SqlConnectionStringBuilder(ConnStr).InitialCatalog;
            int record;
            foreach (string name in GetData("SELECT name FROM sys.tables ORDER BY name", "name", "", out record))
            {
                Table table = new Table();
                table.TableName = name;
                table.DataBaseInfo = db;
                list.Add(table);
            }
            return list;
        }

        /// <summary>
        /// 读取表的所有列，表不存在时返回 null
        /// </summary>
        public Table ReadColumns(string dbName, string tableName)
        {
            // PrimaryName and ColumnsInfo start as empty lists so the loop can add to them.
            Table table = new Table();
            table.TableName = tableName;
            table.DataBaseInfo = new DataBase();
            table.DataBaseInfo.DBName = dbName;
            table.PrimaryName = new List<string>();
            table.ColumnsInfo = new List<Column>();
            using (SqlConnection conn = new SqlConnection(SqlHelper.WithDatabase(ConnStr, dbName)))
            using (SqlCommand cmd = new SqlCommand(ColumnsSql, conn))
            {
                // OBJECT_ID resolves the name in the connected database, so an unknown table
                // yields NULL, the query returns no rows and the method ends with null.
                cmd.Parameters.Add("@tableName", SqlDbType.NVarChar, 256).Value = tableName;
                conn.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Column column = new Column();
                        column.TableName = tableName;
                        column.ColumnsName = dr["ColumnName"].ToString();
                        // For example, nvarchar with max_length 100 becomes NVarChar and, through
                        // ToLength, TypeLength "50".
                        column.ColomnsType = ToSqlDbType(dr["TypeName"].ToString());
                        column.TypeLength = ToLength(column.ColomnsType, Convert.ToInt32(dr["MaxLength"]), Convert.ToInt32(dr["Precision"]), Convert.ToInt32(dr["Scale"]));
                        // Nullability is stored as the text "T" or "F", not as a bool.
                        column.IsNull = Convert.ToBoolean(dr["IsNullable"]) ? "T" : "F";
                        column.IsIDENTITY = Convert.ToBoolean(dr["IsIdentity"]);
                        column.IsPRIMARY = Convert.ToBoolean(dr["IsPrimary"]);
                        // Convert.ToString turns a missing default (DBNull) into an empty string,
                        // so UnwrapDefault always gets a string.
                        column.DefaultValue = UnwrapDefault(Convert.ToString(dr["DefaultValue"]));
                        // The description is the column's MS_Description extended property, empty
                        // when there is none.
                        column.Destion = Convert.ToString(dr["Description"]);
                        // Rows come in column_id order, so PrimaryName lists key columns in table
                        // order.
                        if (column.IsPRIMARY)
                        {
                            table.PrimaryName.Add(column.ColumnsName);
                        }
                        table.ColumnsInfo.Add(column);
                    }
                }
            }
            // No rows means the table was not found or has no columns, and null tells ReadSelected
            // to skip it.
            return table.ColumnsInfo.Count > 0 ? table : null;
        }

        /// <summary>
        /// 执行sql语句并返回查询数据
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="columnName">返回其值的列</param>
        /// <param name="where">where条件，不为空时追加</param>
        /// <param name="record">读到的行数</param>
        public List<string> GetData(string sql, string columnName, string where, out int record)
        {
            List<string> list = new List<string>();
            // A non-empty where is appended verbatim after " where ", so it only fits sql text
            // with no WHERE or trailing clause of its own; null or empty leaves sql unchanged.
            using (SqlConnection conn = new SqlConnection(ConnStr))
            using (SqlCommand cmd = new SqlCommand(string.IsNullOrEmpty(where) ? sql : sql + " where " + where, conn))
            {
                conn.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // DBNull values become empty strings, so NULLs appear as "" entries rather
                        // than being skipped.
                        list.Add(Convert.ToString(dr[columnName]));
                    }
                }
            }
            // record always equals the returned list's count.
            record = list.Count;
            return list;
        }
        #endregion

        #region 生成代码
        /// <summary>
        /// 实体类
        /// </summary>
        public string WriteModel(string dbName, List<string> tables)
        {
            StringBuilder code = new StringBuilder();
            // Tables that ReadColumns cannot find are already dropped by ReadSelected, so each
            // table here has at least one column.
            foreach (Table table in ReadSelected(dbName, tables))
            {
                // The namespace comes from the NameSpace pattern with *N* and *T* filled and *F*
                // cleared.
                code.AppendLine("namespace " + FillName(NameSpace, dbName, table.TableName, ""));
                code.AppendLine("{");
                code.AppendLine("    /// <summary>");
                code.AppendLine("    /// " + table.TableName);
                code.AppendLine("    /// </summary>");
                code.AppendLine("    public class " + EntityName(dbName, table));
                code.AppendLine("    {");
                foreach (Column column in table.ColumnsInfo)
                {
                    // A blank ReturnDBType result falls back to object, so the property line
                    // always has a type.
                    string type = column.ColomnsType.ReturnDBType().Trim();
                    code.AppendLine("        /// <summary>");
                    code.AppendLine("        /// " + column.Destion);
                    code.AppendLine("        /// </summary>");
                    code.AppendLine("        public " + (type == "" ? "object" : type) + " " + column.ColumnsName + " { get; set; }");
                }
                code.AppendLine("    }");
                code.AppendLine("}");
                code.AppendLine();
            }
            return code.ToString();
        }

        /// <summary>
        /// 每个表的 Add、Edit、Delete、QueryOne、QueryList、IsExist 存储过程
        /// </summary>
        public string WriteProcedute(string dbName, List<string> tables)
        {
            StringBuilder code = new StringBuilder();
            // Procedures are emitted per table in the fixed ProcFunctions order: Add, Edit,
            // Delete, QueryOne, QueryList, IsExist.
            foreach (Table table in ReadSelected(dbName, tables))
            {
                foreach (FunctionEnum func in ProcFunctions)
                {
                    code.AppendLine(Procedure(table, func));
                    // Each CREATE PROCEDURE is followed by GO because SQL Server requires it to be
                    // the first statement in its batch, so the whole script can run as one file.
                    code.AppendLine("GO");
                }
            }
            return code.ToString();
        }

        /// <summary>
        /// 数据层类：UtilsString.DBStr 的编号标记依次填入命名空间、类名、实体名和各方法的 SQL 片段与参数代码。
        /// Comm* 为 ADO 的 SqlParameter[]，Bus* 为企业库按顺序传值的 object[]；
        /// Statement 把值拼进 SQL，Param 用 @参数，Procedures 调用 WriteProcedute 写的存储过程
        /// </summary>
        public string WriteDAL(string dbName, List<string> tables, DBFuntionType funcType)
        {
            // bus selects object[] parameter code, statement selects values concatenated into the
            // SQL text, and procedure selects stored-procedure names; a type that is neither
            // statement nor procedure gives the @parameter form.
            bool bus = funcType == DBFuntionType.BusSqlStatement || funcType == DBFuntionType.BusSqlParam || funcType == DBFuntionType.BusSqlProcedures;
            bool statement = funcType == DBFuntionType.CommSqlStatement || funcType == DBFuntionType.BusSqlStatement;
            bool procedure = funcType == DBFuntionType.CommSqlProcedures || funcType == DBFuntionType.BusSqlProcedures;
            StringBuilder code = new StringBuilder();
            foreach (Table table in ReadSelected(dbName, tables))
            {
                string entity = EntityName(dbName, table);
                string info = entity + "info";
                string name = "[" + table.TableName + "]";
                // Keys falls back to the first column when there is no primary key, so key and the
                // parameter lists below always have at least one column.
                List<Column> keys = Keys(table);
                List<Column> inserts = table.ColumnsInfo.FindAll(c => !c.IsIDENTITY);
                // Update sets leave out identity and key columns; updates lists the set columns
                // first and the keys last, the same order Procedure uses for its Edit parameters.
                List<Column> sets = table.ColumnsInfo.FindAll(c => !c.IsIDENTITY && !keys.Contains(c));
                List<Column> updates = new List<Column>(sets);
                updates.AddRange(keys);
                // Only the first key column drives the WHERE text in the non-procedure forms, even
                // for a composite key.
                string key = keys[0].ColumnsName;
                string columns = Join(table.ColumnsInfo, ",", c => "[" + c.ColumnsName + "]");

                // Each index is a numbered slot in UtilsString.DBStr; slots left unset here end up
                // as an empty C# string literal in the output.
                string[] markers = new string[24];
                markers[0] = FillName(NameSpace, dbName, table.TableName, "");
                markers[1] = entity + "DAL";
                markers[2] = entity;
                if (procedure)
                {
                    // In procedure mode the SQL slots hold only quoted names from ProcName,
                    // matching those WriteProcedute writes; slots 4 to 7, 10, 11, 14 and 18 stay
                    // unset.
                    markers[3] = Quote(ProcName(table, FunctionEnum.Add));
                    markers[9] = Quote(ProcName(table, FunctionEnum.Edit));
                    markers[13] = Quote(ProcName(table, FunctionEnum.Delete));
                    markers[17] = Quote(ProcName(table, FunctionEnum.QueryOne));
                    markers[20] = Quote(ProcName(table, FunctionEnum.QueryList));
                }
                else
                {
                    markers[3] = Quote("INSERT INTO " + name + " (");
                    markers[4] = Quote(Join(inserts, ",", c => "[" + c.ColumnsName + "]"));
                    markers[5] = Quote(") VALUES (");
                    // With inserts Name and Age and entity User (info Userinfo), the emitted text
                    // is "'" + Userinfo.Name + "','" + Userinfo.Age + "'", a C# expression that
                    // puts each value between single quotes.
                    markers[6] = statement ? Quote("'\" + " + Join(inserts, " + \"','\" + ", c => info + "." + c.ColumnsName) + " + \"'")
                                           : Quote(Join(inserts, ",", c => "@" + c.ColumnsName));
                    markers[7] = Quote(")");
                    markers[9] = Quote("UPDATE " + name + " SET ");
                    markers[10] = statement ? Quote(Join(sets, ",", c => "[" + c.ColumnsName + "]='\" + " + info + "." + c.ColumnsName + " + \"'"))
                                            : Quote(Join(sets, ",", c => "[" + c.ColumnsName + "]=@" + c.ColumnsName));
                    markers[11] = statement ? Quote(" WHERE [" + key + "]='\" + " + info + "." + key + " + \"'")
                                            : Quote(" WHERE [" + key + "]=@" + key);
                    markers[13] = Quote("DELETE FROM " + name);
                    // The delete form takes the key value from a variable named id in the
                    // generated code, not from the entity.
                    markers[14] = statement ? Quote(" WHERE [" + key + "]='\" + id + \"'") : Quote(" WHERE [" + key + "]=@" + key);
                    markers[17] = Quote("SELECT " + columns + " FROM " + name);
                    // The single-row query reuses the delete WHERE text.
                    markers[18] = markers[14];
                    markers[20] = Quote("SELECT " + columns + " FROM " + name);
                }
                // Statement forms carry no parameters, so they get a null array of the matching
                // kind.
                string none = (bus ? "object[]" : "SqlParameter[]") + " para = null;";
                markers[8] = statement ? none : Parameters(inserts, info, bus);
                markers[12] = statement ? none : Parameters(updates, info, bus);
                // Only the first key column is bound, and its value is the variable id.
                markers[16] = statement ? none : Parameters(keys.GetRange(0, 1), null, bus);
                // Slot 23 always gets the null parameter array, whatever the type.
                markers[23] = none;

                // Format arguments must be objects, and null slots are replaced by two quote
                // characters so every placeholder gets text.
                code.AppendLine(string.Format(UtilsString.DBStr, Array.ConvertAll(markers, part => (object)(part ?? "\"\""))));
            }
            return code.ToString();
        }
        #endregion

        #region Private Function
        private List<Table> ReadSelected(string dbName, List<string> tables)
        {
            List<Table> list = new List<Table>();
            // A null table list is treated as empty and gives no output. Each name costs one
            // ReadColumns call with its own connection.
            foreach (string tableName in tables ?? new List<string>())
            {
                Table table = ReadColumns(dbName, tableName);
                if (table != null)
                {
                    list.Add(table);
                }
            }
            return list;
        }

        /// <summary>
        /// 按命名方式替换 *N*、*T*、*F*，标记外的文字保留（"*T*Info" 得 "UserInfo"）
        /// </summary>
        private static string FillName(string pattern, string dbName, string tableName, string funcName)
        {
            // *N* is replaced first, then *T*, then *F*; a null pattern gives an empty string.
            return (pattern ?? "").Replace("*N*", dbName).Replace("*T*", tableName).Replace("*F*", funcName);
        }

        private string EntityName(string dbName, Table table)
        {
            return FillName(ClassName, dbName, table.TableName, "");
        }

        private string ProcName(Table table, FunctionEnum func)
        {
            // With FuncName "*F*", table User and Add, this gives User_Add; the table name is
            // always prefixed, and *N* is cleared here.
            return table.TableName + "_" + FillName(FuncName, "", table.TableName, func.ToString());
        }

        /// <summary>
        /// 主键列，没有主键时取第一列
        /// </summary>
        private static List<Column> Keys(Table table)
        {
            // All primary key columns are kept in table order. The fallback reads index 0, so the
            // table needs at least one column, which ReadColumns returning null for an empty
            // result provides.
            List<Column> keys = table.ColumnsInfo.FindAll(c => c.IsPRIMARY);
            if (keys.Count == 0)
            {
                keys.Add(table.ColumnsInfo[0]);
            }
            return keys;
        }

        private string Procedure(Table table, FunctionEnum func)
        {
            string name = "[" + table.TableName + "]";
            List<Column> keys = Keys(table);
            List<Column> parameters;
            string body;
            // Unlike the DAL text, this WHERE matches every key column joined with AND, as in
            // [Id]=@Id AND [Code]=@Code.
            string where = " WHERE " + Join(keys, " AND ", c => "[" + c.ColumnsName + "]=@" + c.ColumnsName);
            string columns = Join(table.ColumnsInfo, ",", c => "[" + c.ColumnsName + "]");
            switch (func)
            {
                case FunctionEnum.Add:
                    // Identity columns are left out of the insert because SQL Server fills them
                    // itself.
                    parameters = table.ColumnsInfo.FindAll(c => !c.IsIDENTITY);
                    body = "INSERT INTO " + name + " (" + Join(parameters, ",", c => "[" + c.ColumnsName + "]") + ") VALUES (" + Join(parameters, ",", c => "@" + c.ColumnsName) + ")";
                    break;
                case FunctionEnum.Edit:
                    List<Column> sets = table.ColumnsInfo.FindAll(c => !c.IsIDENTITY && !keys.Contains(c));
                    parameters = new List<Column>(sets);
                    parameters.AddRange(keys);
                    body = "UPDATE " + name + " SET " + Join(sets, ",", c => "[" + c.ColumnsName + "]=@" + c.ColumnsName) + where;
                    break;
                case FunctionEnum.Delete:
                    parameters = keys;
                    body = "DELETE FROM " + name + where;
                    break;
                case FunctionEnum.QueryOne:
                    parameters = keys;
                    body = "SELECT " + columns + " FROM " + name + where;
                    break;
                case FunctionEnum.QueryList:
                    parameters = new List<Column>();
                    body = "SELECT " + columns + " FROM " + name;
                    break;
                // This branch serves IsExist and returns a row count for the key.
                default:
                    parameters = keys;
                    body = "SELECT COUNT(1) FROM " + name + where;
                    break;
            }
            StringBuilder proc = new StringBuilder();
            proc.AppendLine("CREATE PROCEDURE [dbo].[" + ProcName(table, func) + "]");
            // QueryList has no parameters, so this writes an empty line between the header and AS.
            proc.AppendLine(Join(parameters, "," + Environment.NewLine, c => "    @" + c.ColumnsName + " " + SqlTypeText(c)));
            proc.AppendLine("AS");
            proc.AppendLine("BEGIN");
            proc.AppendLine("    " + body);
            proc.Append("END");
            return proc.ToString();
        }

        /// <summary>
        /// 列的 SQL 类型文字，如 nvarchar(50)、decimal(18,2)
        /// </summary>
        private static string SqlTypeText(Column column)
        {
            // The lower-cased enum name serves as the SQL type name, so NVarChar gives nvarchar.
            string type = column.ColomnsType.ToString().ToLower();
            switch (column.ColomnsType)
            {
                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.VarChar:
                case SqlDbType.NVarChar:
                case SqlDbType.Binary:
                case SqlDbType.VarBinary:
                case SqlDbType.Decimal:
                    // TypeLength is appended in parentheses: "50" gives nvarchar(50), "18,2" gives
                    // decimal(18,2), "max" gives nvarchar(max); other types ignore their length.
                    return string.IsNullOrEmpty(column.TypeLength) ? type : type + "(" + column.TypeLength + ")";
                default:
                    return type;
            }
        }

        /// <summary>
        /// 参数代码：ADO 为 SqlParameter[]，企业库为按顺序传值的 object[]；info 为空时值取 id
        /// </summary>
        private static string Parameters(List<Column> columns, string info, bool bus)
        {
            if (bus)
            {
                // Object arrays carry values only, so their order must match the order the
                // data-access call expects; with a null info every entry is the variable id.
                return "object[] para = new object[] { " + Join(columns, ", ", c => info == null ? "id" : info + "." + c.ColumnsName) + " };";
            }
            // Each parameter is named @ plus the column name, matching the @names in the generated
            // SQL.
            return "SqlParameter[] para = new SqlParameter[] { " + Join(columns, ", ", c => "new SqlParameter(\"@" + c.ColumnsName + "\", " + (info == null ? "id" : info + "." + c.ColumnsName) + ")") + " };";
        }

        private static string Join(List<Column> columns, string separator, Func<Column, string> text)
        {
            // The output keeps the columns' list order.
            return string.Join(separator, columns.ConvertAll(c => text(c)));
        }

        private static string Quote(string text)
        {
            // Wraps text in double quotes as given; any escaping needed inside, such as the \" in
            // the statement fragments, must already be in the text.
            return "\"" + text + "\"";
        }

        private static SqlDbType ToSqlDbType(string typeName)
        {
            SqlDbType type;
            // Aliases with no matching SqlDbType member are mapped first; any other name is parsed
            // case-insensitively against SqlDbType, and a name with no match becomes Variant.
            switch (typeName.ToLower())
            {
                case "numeric":
                    return SqlDbType.Decimal;
                case "sql_variant":
                    return SqlDbType.Variant;
                case "sysname":
                    return SqlDbType.NVarChar;
                case "rowversion":
                    return SqlDbType.Timestamp;
                default:
                    return Enum.TryParse(typeName, true, out type) ? type : SqlDbType.Variant;
            }
        }

        /// <summary>
        /// 类型长度：字符按字符数（-1 为 max），decimal 为 精度,小数位，其余为字节数
        /// </summary>
        private static string ToLength(SqlDbType type, int maxLength, int precision, int scale)
        {
            switch (type)
            {
                case SqlDbType.Char:
                case SqlDbType.VarChar:
                case SqlDbType.Binary:
                case SqlDbType.VarBinary:
                    // max_length is in bytes, and -1 marks max.
                    return maxLength == -1 ? "max" : maxLength.ToString();
                case SqlDbType.NChar:
                case SqlDbType.NVarChar:
                    // n types store two bytes per character, so max_length 100 gives 50.
                    return maxLength == -1 ? "max" : (maxLength / 2).ToString();
                case SqlDbType.Decimal:
                    // Precision 18 and scale 2 give "18,2".
                    return precision + "," + scale;
                default:
                    // Other types keep the byte length, so int gives "4", which SqlTypeText does
                    // not print.
                    return maxLength.ToString();
            }
        }

        /// <summary>
        /// 默认值定义去掉外层括号和引号：('abc') 为 abc，((0)) 为 0，(getdate()) 为 getdate()
        /// </summary>
        private static string UnwrapDefault(string definition)
        {
            string value = definition.Trim();
            // Each pass strips one pair of outer parentheses, so ((0)) takes two passes.
            while (value.Length > 1 && value[0] == '(' && value[value.Length - 1] == ')')
            {
                value = value.Substring(1, value.Length - 2);
            }
            // The N prefix is dropped so a Unicode literal unwraps like a plain one.
            if (value.StartsWith("N'"))
            {
                value = value.Substring(1);
            }
            if (value.Length > 1 && value[0] == '\'' && value[value.Length - 1] == '\'')
            {
                // (N'it''s') becomes N'it''s', then 'it''s', then it's, as the doubled quote
                // collapses.
                value = value.Substring(1, value.Length - 2).Replace("''", "'");
            }
            return value;
        }
        #endregion
    }
}
