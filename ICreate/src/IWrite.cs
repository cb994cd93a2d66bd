/*
 * Contract for creating a database and a table through the connection string held in ConnStr.
 */
using Entity;

namespace ICreate
{
    /// <summary>
    /// 建库建表接口
    /// </summary>
    public interface IWrite
    {
        string ConnStr { get; set; }

        bool CreateDB(ServiceInfo serverInfo);

        bool CreateTable(Table tableInfo);
    }
}
