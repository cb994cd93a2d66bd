using System;

namespace SimpleDBToolVersionUp.Tests
{
    /// <summary>
    /// Mono 的 System.Web 在非默认 AppDomain（xunit 的测试域）里第一次用 HttpUtility 时，把
    /// ConfigurationManager 换成网站的配置系统，此后本域读不到 appSettings（程序自己在默认域里运行，不受影响）。
    /// 用到 HttpUtility 的测试因此在自己的 AppDomain 里跑，测试体是静态方法。
    /// </summary>
    static class OwnDomain
    {
        public static void Run(Action test)
        {
            AppDomain domain = AppDomain.CreateDomain("HttpUtility", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("test", test);
                domain.DoCallBack(RunTest);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// xunit 的断言异常不能跨域传回，失败时把它的全文放进普通的 Exception
        /// </summary>
        static void RunTest()
        {
            try
            {
                ((Action)AppDomain.CurrentDomain.GetData("test"))();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
    }
}
