// 替身（stand-in）：皮肤库 bxyztSkin 无处可得，这里只写程序用到的成员。
// EnterFrom 是普通的用户控件。
using System.Windows.Forms;

namespace bxyztSkin.CForm
{
    public class EnterFrom : UserControl
    {
    }
}
