/*
 * Wraps five log4net loggers, one per level, fetched by name when the class is first used; nothing
 * is written until log4net is configured, as either SetConfig overload does at startup. Each Write
 * method checks its logger's level first, so the message text is only built when that level is
 * enabled. The text is the detail, the exception message, a line break and the stack trace, in
 * that order.
 */
using System;
using System.Web;
using log4net;
using System.IO;
namespace Comm
{
    /// <summary>
    /// LogHelper 把各种错误日子记录到不同的日子里面去
    /// </summary>
    public class Log
    {
        #region 操作log
        public static ILog logfatal = LogManager.GetLogger("logfatal");
        public static ILog logerror = LogManager.GetLogger("logerror");
        public static ILog logwarn = LogManager.GetLogger("logwarn");
        public static ILog loginfo = LogManager.GetLogger("loginfo");
        public static ILog logdebug = LogManager.GetLogger("logdebug");
        #endregion
        #region B/S Log
        /// <summary>
        /// 设置配置文件
        /// </summary>
        public static void SetConfig()
        {
            // With no argument, log4net reads its settings from the application's own
            // configuration file.
            log4net.Config.XmlConfigurator.Configure();
        }
        /// <summary>
        /// 设置配置文件
        /// </summary>
        public  static void SetConfig(string configFile)
        {
            // A relative path is resolved against the current directory; creating the FileInfo
            // does not itself require the file to exist.
            FileInfo configFileInfo = new FileInfo(configFile);
            log4net.Config.XmlConfigurator.Configure(configFileInfo);
        }

        /// <summary>
        /// 数据库层日志
        /// </summary>
        /// <param name="msg">异常文本</param>
        /// <param name="detail">详细信息</param>
        public static void WriteDBLog(Exception msg, string detail)
        {
            if (logfatal.IsFatalEnabled)
            {

            }
        }

        /// <summary>
        /// 业务操作日志,一般是error等级
        /// </summary>
        /// <param name="msg">异常文本</param>
        /// <param name="detail">详细信息</param>
        public static void WriteBusLog(Exception msg, string detail)
        {
            if (logerror.IsErrorEnabled)
            {
                // detail and the exception message are joined with no separator, so callers
                // wanting one must end detail with it; a null msg throws here instead of logging.
                logerror.Error(detail + msg.Message + "\r\n" + msg.StackTrace);
            }
        }

        /// <summary>
        /// 页面层操作日志
        /// </summary>
        /// <param name="msg">异常文本</param>
        /// <param name="detail">详细信息</param>
        public static void WriteViewLog(Exception msg, string detail)
        {
            if (logwarn.IsWarnEnabled)
            {
                // The same layout as WriteBusLog, written at warn level through the logwarn
                // logger.
                logwarn.Warn(detail + msg.Message + "\r\n" + msg.StackTrace);
            }
        }
        /// <summary>
        /// 记录Info类型的日志
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="detail"></param>
        public static void WriteInfoLog(Exception msg, string detail)
        {
            if (loginfo.IsInfoEnabled)
            {
                loginfo.Info(detail + msg.Message + "\r\n" + msg.StackTrace);
            }
        }
        /// <summary>
        /// 记录Info类型的日志
        /// </summary>
        /// <param name="msg"></param>
        public static void WriteInfoLog(object msg)
        {
            if (loginfo.IsInfoEnabled)
            {
                // Any object is accepted and turned into text by string concatenation; a local
                // 24-hour timestamp in yyyy-MM-dd HH:mm:ss form comes first, each part behind its
                // own fixed label.
                loginfo.Info("时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "信息:" + msg);
               

            }
        }
        /// <summary>
        /// 程序内部调式
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="detail"></param>
        public static void WriteDebugLog(Exception msg, string detail)
        {
            if (logdebug.IsDebugEnabled)
            {
                // Written only when the logdebug logger has debug level enabled, in the same
                // layout as the other exception logs.
                logdebug.Debug(detail + msg.Message + "\r\n" + msg.StackTrace);
            }
        }
        #endregion
    }

}
