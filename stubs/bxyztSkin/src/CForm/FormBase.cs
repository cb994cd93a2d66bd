// 替身（stand-in）：皮肤库 bxyztSkin 无处可得，这里只写程序用到的成员。
// FormBase.Alert 用普通的消息框显示提示。
using System.Windows.Forms;

namespace bxyztSkin.CForm
{
    public static class FormBase
    {
        /// <summary>
        /// 提示框
        /// </summary>
        public static void Alert(string msg)
        {
            MessageBox.Show(msg);
        }
    }
}
