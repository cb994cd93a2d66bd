/*
 * Creates the data-access objects behind the ICreate interfaces by reflection, with three public
 * factories each naming one fixed class.
 */
using System.Reflection;
using Comm;

namespace DALFactory
{
    /// <summary>
    /// 按配置（appSettings "DAL"）加载数据访问层程序集并创建其中的类
    /// </summary>
    internal static class DataAccess
    {
        internal static T Create<T>(string className)
        {
            string path = Configurtion.DALPath;
            // DALPath serves as both assembly name and namespace, so DALPath SqlServer with Read
            // yields type SqlServer.Read; an unknown type name gives null.
            return (T)Assembly.Load(path).CreateInstance(path + "." + className);
        }
    }

    public class DBConfig
    {
        public static ICreate.IDBConfig CreateDBConfig()
        {
            return DataAccess.Create<ICreate.IDBConfig>("DBConfig");
        }
    }

    public class Read
    {
        public static ICreate.IRead CreateRead()
        {
            return DataAccess.Create<ICreate.IRead>("Read");
        }
    }

    public class Write
    {
        public static ICreate.IWrite CreateWrite()
        {
            return DataAccess.Create<ICreate.IWrite>("Write");
        }
    }
}
