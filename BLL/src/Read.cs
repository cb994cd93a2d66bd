using System.Collections.Generic;
using Entity;
using SqlServer;

namespace BLL
{
    public class Read
    {
        /// <summary>
        /// The data-access object is created when the field is initialised, before the constructor
        /// body runs, so ConnStr can be set on it in the constructor.
        /// </summary>
        private ICreate.IRead dal = DALFactory.Read.CreateRead();

        public Read( string connStr)
        {
            dal.ConnStr = connStr;
        }

        public bool AddTest()
        {
            // Always returns false.
            return false;
        }

        /// <summary>
        /// 读取数据库
        /// </summary>
        /// <returns>返回值为数据库信息集合类型的集合</returns>
        public List<DataBase> ReadDB()
        {
            return dal.ReadDB();
        }

        public Table ReadColumns(string dbName,string tableName)
        {
            return dal.ReadColumns(dbName, tableName);

        }

        public List<Table> ReadTables()
        {
            return dal.ReadTables();
        }

        /// <summary>
        /// 执行sql语句并返回查询数据
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="columnName">返回其值的列</param>
        /// <param name="where">where条件</param>
        /// <param name="record">sql单元</param>
        /// <returns>返回数据</returns>
        public List<string> GetData(string sql, string columnName, string where, out int  record)
        {
            // Unlike the other methods, this builds a new SqlServer.Read on every call, and passes
            // on the connection string given to this object.
            return new SqlServer.Read() { ConnStr = dal.ConnStr }.GetData(sql, columnName, where, out record);
        }
    }
}
