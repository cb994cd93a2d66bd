using System;
using System.IO;
using System.Net;
using Comm;
using Entity;
using Xunit;

namespace SimpleDBToolVersionUp.Tests
{
    /// <summary>
    /// 下载网摘对网站替身：8888 上的账号与程序发送的一致（23 条，每页 10 条），8889 上的不一致
    /// </summary>
    public class DownCnblogTests
    {
        [Fact]
        public void GetContentCountsEveryPageIntoTheInfoLogAndAWrongAccountFindsNothing()
        {
            OwnDomain.Run(GetContent);
        }

        static void GetContent()
        {
            Log.SetConfig();
            OtherParametersModel.CookieContainerMy = null;
            using (FrmDownCnblog frm = new FrmDownCnblog())
            {
                Assert.Equal(23, frm.GetContent());
                log4net.LogManager.Shutdown();
                string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logdemo", "Info", "info.log"));
                Assert.Contains("标题:Mono 项目文档===热度:128", log);
                Assert.Contains("地址:https://www.mono-project.com/docs/", log);

                IWebProxy proxy = WebRequest.DefaultWebProxy;
                OtherParametersModel.CookieContainerMy = null;
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:8889");
                try
                {
                    Assert.Equal(0, frm.GetContent());
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }
    }
}
