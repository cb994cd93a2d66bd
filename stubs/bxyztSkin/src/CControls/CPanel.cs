// 替身（stand-in）：皮肤库 bxyztSkin 无处可得，这里只写程序用到的成员。
// CPanel 是普通的面板，随设计器的 components 一起释放。
using System.ComponentModel;
using System.Windows.Forms;

namespace bxyztSkin.CControls
{
    public class CPanel : Panel
    {
        public CPanel(IContainer container)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            container.Add(this);
        }
    }
}
