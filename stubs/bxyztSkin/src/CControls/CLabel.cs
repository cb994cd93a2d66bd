// 替身（stand-in）：皮肤库 bxyztSkin 无处可得，这里只写程序用到的成员。
// CLabel 是普通的标签。
using System.Windows.Forms;

namespace bxyztSkin.CControls
{
    public class CLabel : Label
    {
        public CLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
