/*
 * Exercises the bookmark download in FrmDownCnblog. GetContent must count all 23 entries across
 * the pages and write each title, count and address to the info log. It must find nothing when the
 * requests reach the site that has a different account. A second test calls the form's download
 * callback from a separate thread. It checks that the button is re-enabled on the test's own
 * thread, which owns the form, and that exactly one result box appears.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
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

        /// <summary>
        /// 下载结束的回调在线程池线程上运行：按钮要在窗口自己的线程上重新可用，结果框也在那里弹出
        /// </summary>
        [Fact]
        public void DownloadCallbackEnablesTheButtonOnTheFormsThread()
        {
            using (AlertCloser alerts = new AlertCloser())
            using (FrmDownCnblog frm = new FrmDownCnblog())
            {
                frm.Show();
                Button button = Ui.Get<Button>(frm, "btnDown");
                button.Enabled = false;
                Thread enabledOn = null;
                button.EnabledChanged += delegate { if (button.Enabled) enabledOn = Thread.CurrentThread; };
                FrmDownCnblog.AddHandler handler = () => 23;
                // Invoking a trivial handler asynchronously produces a completed IAsyncResult to
                // pass to callBack. Waiting on it first makes sure the result is ready before the
                // callback thread starts.
                IAsyncResult result = handler.BeginInvoke(null, null);
                result.AsyncWaitHandle.WaitOne();
                Exception error = null;
                // callBack runs on a background thread, just as it would on a thread-pool thread.
                // Any exception thrown there is captured and asserted below instead of being lost.
                Thread callback = new Thread(() =>
                {
                    try { frm.callBack(result); }
                    catch (Exception ex) { error = ex; }
                }) { IsBackground = true };
                callback.Start();
                // The test thread owns the form, so it must pump messages for the calls that the
                // callback marshals back to run. This loop waits at most 100 rounds of 20 ms,
                // about two seconds, for both the re-enable and the alert.
                for (int i = 0; i < 100 && (enabledOn == null || alerts.Count == 0); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.True(callback.Join(1000));
                Assert.Null(error);
                // Seeing the same thread here proves that the Enabled change was marshaled to the
                // form's thread rather than made on the callback thread.
                Assert.Same(Thread.CurrentThread, enabledOn);
                Assert.Equal(1, alerts.Count);
            }
        }

        static void GetContent()
        {
            Log.SetConfig();
            OtherParametersModel.CookieContainerMy = null;
            using (FrmDownCnblog frm = new FrmDownCnblog())
            {
                // 23 entries at 10 per page means three pages, holding 10, 10 and 3 entries, and
                // all of them must be counted.
                Assert.Equal(23, frm.GetContent());
                // Shutting log4net down closes its appenders, so the info log is flushed and
                // complete before the test reads it.
                log4net.LogManager.Shutdown();
                string log = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logdemo", "Info", "info.log"));
                Assert.Contains("标题:Mono 项目文档===热度:128", log);
                Assert.Contains("地址:https://www.mono-project.com/docs/", log);

                IWebProxy proxy = WebRequest.DefaultWebProxy;
                // Cleared again so that the second run does not carry over state from the first
                // GetContent call.
                OtherParametersModel.CookieContainerMy = null;
                // Sending the requests through the proxy on 8889 reaches the site whose account
                // differs from the one the program sends, so GetContent finds 0 entries. The
                // finally block restores the default proxy for later tests.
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
