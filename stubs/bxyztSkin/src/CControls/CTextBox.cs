// 替身（stand-in）：皮肤库 bxyztSkin 无处可得，这里只写程序用到的成员。
// CTextBox 是普通的文本框。
using System.Windows.Forms;

namespace bxyztSkin.CControls
{
    public class CTextBox : TextBox
    {
    }
}
