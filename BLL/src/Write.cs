/*
 * Passes database and table creation to a write object from DALFactory, set up with the connection
 * string given to the constructor.
 */
using Entity;

namespace BLL
{
    public class Write
    {
        private ICreate.IWrite idal = DALFactory.Write.CreateWrite();

        public Write( string conn )
        {
            // The field initializer has already created idal, so CreateDB and CreateTable use this
            // connection string.
            idal.ConnStr = conn;
        }

        /// <summary>
        /// 新建数据库
        /// </summary>
        /// <param name="serverInfo">实体参数</param>
        /// <returns>返回状态</returns>
        public bool CreateDB(ServiceInfo serverInfo)
        {
           return  idal.CreateDB(serverInfo);
        }

        /// <summary>
        /// 新建表格
        /// </summary>
        /// <param name="tableInfo">表格信息</param>
        /// <returns>返回状态</returns>
        public bool CreateTable(Entity.Table tableInfo)
        {
            return   idal.CreateTable(tableInfo);
        }

    }
}
