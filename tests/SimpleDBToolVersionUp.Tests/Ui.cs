/*
 * Drives WinForms windows by reflection so tests can act like a user. Get reads private fields and
 * Click calls a private event handler with a null sender and empty args. WriteServers rewrites the
 * server list file the app reads, and Connect chains these to pick a server, the SqlServer type
 * and a database. AlertCloser runs a timer on the test thread that closes modal message boxes and
 * counts them. A test must create it before any alert can appear and dispose it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// 窗口测试共用 Mono 的一个 X11 连接：一个线程上的模态消息框会禁用另一线程的窗口，所以测试依次运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleDBToolVersionUp.Tests
{
    /// <summary>
    /// 窗口测试的辅助：读私有控件、调用按钮的处理函数、关闭 FormBase.Alert 弹出的消息框
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Covers private and public instance members, so private controls and handlers are
        /// reachable; static members are not found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// GetServiceIPs 读的文件（xunit 在 Mono 下的 ApplicationBase 末尾没有分隔符）
        /// </summary>
        public static readonly string ServerIp = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ServerIp.xml";

        public static T Get<T>(object owner, string field)
        {
            // A misspelt field makes GetField return null and this line throw
            // NullReferenceException; a wrong T throws InvalidCastException.
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static void Click(object owner, string handler)
        {
            try
            {
                // A null sender and EventArgs.Empty are the arguments a button click passes; an
                // unknown handler name fails here with NullReferenceException.
                owner.GetType().GetMethod(handler, Any).Invoke(owner, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception so a test sees its real type rather than
                // the reflection wrapper.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Writes one entry per password, and their order is the list index that Connect selects.
        /// No arguments yields an empty root, so no servers.
        /// </summary>
        public static void WriteServers(params string[] passwords)
        {
            string xml = "<root>";
            foreach (string password in passwords)
            {
                xml += "<ServiceIp ServicesIP=\"127.0.0.1\" UserName=\"sa\" PassWord=\"" + password + "\" Dbversion=\"SqlServer\">1</ServiceIp>";
            }
            // Overwrites the whole file, so earlier entries never survive between tests.
            File.WriteAllText(ServerIp, xml + "</root>");
        }

        /// <summary>
        /// 像用户一样选服务器、选 SqlServer 类型、再选库
        /// </summary>
        public static CurrentServiceInfo Connect(Form window, int server, string dbName)
        {
            // Shown first so the selection changes below run on a live window.
            window.Show();
            CurrentServiceInfo uc = Get<CurrentServiceInfo>(window, "uc");
            Get<ListBox>(uc, "listBoxServer").SelectedIndex = server;
            ComboBox type = Get<ComboBox>(uc, "comboBoxDBType");
            // Clearing first makes the next line a real change even when SqlServer was already
            // chosen, so the type handler runs again for the new server.
            type.SelectedIndex = -1;
            type.SelectedItem = "SqlServer";
            if (dbName != null)
            {
                ListBox dbs = Get<ListBox>(uc, "listBoxDBS");
                // FindStringExact returns -1 for an unknown name, which clears the selection
                // instead of throwing.
                dbs.SelectedIndex = dbs.FindStringExact(dbName);
            }
            return uc;
        }
    }

    /// <summary>
    /// FormBase.Alert 的消息框是模态的：测试线程上的定时器在它的消息循环里把它关掉，并记下是否弹出过
    /// </summary>
    sealed class AlertCloser : IDisposable
    {
        /// <summary>
        /// This timer ticks on the creating thread's message loop, which keeps running inside a
        /// modal message box, so a tick can close the box.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        /// <summary>
        /// Number of message boxes closed so far; tests assert on it to check how many alerts
        /// appeared.
        /// </summary>
        public int Count;

        public AlertCloser()
        {
            timer.Tick += delegate
            {
                // Copied first because closing a form changes Application.OpenForms, and changing
                // it while enumerating would throw.
                List<Form> forms = new List<Form>();
                foreach (Form form in Application.OpenForms)
                {
                    forms.Add(form);
                }
                foreach (Form form in forms)
                {
                    // Matched by type name alone, the class Mono uses for its message box.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Count++;
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Disposing stops the timer, so no later window is closed by it.
            timer.Dispose();
        }
    }
}
