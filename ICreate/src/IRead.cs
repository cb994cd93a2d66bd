using System.Collections.Generic;
using Entity;
using Entity.Enum;

namespace ICreate
{
    /// <summary>
    /// 读取数据库结构、生成代码的接口
    /// </summary>
    public interface IRead
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        string ConnStr { get; set; }

        /// <summary>
        /// 命名空间（*N* 为库名）
        /// </summary>
        string NameSpace { get; set; }

        /// <summary>
        /// 类名（*T* 为表名）
        /// </summary>
        string ClassName { get; set; }

        /// <summary>
        /// 函数名（*F* 为行为名）
        /// </summary>
        string FuncName { get; set; }

        List<DataBase> ReadDB();

        List<Table> ReadTables();

        Table ReadColumns(string dbName, string tableName);

        string WriteDAL(string dbName, List<string> tables, DBFuntionType funcType);

        string WriteModel(string dbName, List<string> tables);

        string WriteProcedute(string dbName, List<string> tables);
    }
}
