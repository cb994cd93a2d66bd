/*
 * Checks SQL Server login details by opening and closing one connection built from a ServiceInfo,
 * then maps the outcome onto LoginEnum.
 */
using System.Data.SqlClient;
using Entity;
using Entity.Enum;
using ICreate;

namespace SqlServer
{
    /// <summary>
    /// SqlServer 服务器配置
    /// </summary>
    public class DBConfig : IDBConfig
    {
        /// <summary>
        /// 测试用户名密码：登录失败(18456)为 UserOrPwdError，与可信连接无关联(18452)为 Fail，连不上服务器为 UnKnow
        /// </summary>
        public LoginEnum TestConnection(ServiceInfo sInfo)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = sInfo.ServicesIP;
            builder.InitialCatalog = sInfo.DBName;
            builder.UserID = sInfo.UserName;
            builder.Password = sInfo.PassWord;
            // With pooling off, every call performs a real login rather than taking an already
            // open pooled connection.
            builder.Pooling = false;
            try
            {
                using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
                {
                    conn.Open();
                }
                return LoginEnum.Success;
            }
            catch (SqlException ex)
            {
                // Only SqlException is mapped; any other exception type is not caught here and
                // passes to the caller.
                switch (ex.Number)
                {
                    case 18456:
                        return LoginEnum.UserOrPwdError;
                    case 18452:
                        return LoginEnum.Fail;
                    default:
                        return LoginEnum.UnKnow;
                }
            }
        }
    }
}
