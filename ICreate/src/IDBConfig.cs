using Entity;
using Entity.Enum;

namespace ICreate
{
    /// <summary>
    /// 服务器配置接口
    /// </summary>
    public interface IDBConfig
    {
        /// <summary>
        /// 测试用户名密码
        /// </summary>
        LoginEnum TestConnection(ServiceInfo sInfo);
    }
}
