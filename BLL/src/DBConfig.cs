using ICreate;
using System;
using Entity;
using Entity.Enum;

namespace BLL
{
    /// <summary>
    /// 服务器管理业务逻辑层
    /// </summary>
    public class DBConfig
    {
        /// <summary>
        /// 测试用户名密码
        /// </summary>
        /// <param name="sInfo">服务器信息实体类</param>
        /// <returns>返回登录  Enum Login枚举类型 </returns>
        public LoginEnum TestConnection(Entity.ServiceInfo sInfo)
        {
            // The dal field is initialised with the object even though it is declared below, so it
            // is ready before this is called.
            return dal.TestConnection(sInfo);
        }  

        /// <summary>
        /// 初始化
        /// </summary>
        private ICreate.IDBConfig dal = DALFactory.DBConfig.CreateDBConfig();
    }
}
