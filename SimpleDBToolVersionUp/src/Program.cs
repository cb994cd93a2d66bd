/*
 * Sets up visual styles, loads the log4net settings, then runs the message loop on FormStart,
 * whose tray icon and menu drive the program.
 */
using System;
using System.Windows.Forms;

namespace SimpleDBToolVersionUp
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //读取配置文件里的 log4net 设置
            Comm.Log.SetConfig();
            Application.Run(new FormStart());
        }
    }
}
