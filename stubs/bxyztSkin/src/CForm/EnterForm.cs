// 替身（stand-in）：皮肤库 bxyztSkin 无处可得，这里只写程序用到的成员。
// EnterForm 是普通的窗体：头部面板 panel9 里的 lblText 显示窗体的 Text，底部面板 panel10。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace bxyztSkin.CForm
{
    public class EnterForm : Form
    {
        /// <summary>
        /// 头部面板，放标题 lblText
        /// </summary>
        protected Panel panel9;
        /// <summary>
        /// 底部面板
        /// </summary>
        protected Panel panel10;
        /// <summary>
        /// 标题，随窗体的 Text 变化
        /// </summary>
        protected Label lblText;

        public EnterForm()
        {
            this.panel9 = new Panel();
            this.lblText = new Label();
            this.panel10 = new Panel();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new Font(this.Font.FontFamily, 10.5F, FontStyle.Bold);
            this.lblText.Location = new Point(10, 10);
            this.lblText.Name = "lblText";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lblText);
            this.panel9.Location = new Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(400, 34);
            // 
            // panel10
            // 
            this.panel10.BackColor = SystemColors.ControlLight;
            this.panel10.Location = new Point(0, 274);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(300, 26);
            // 
            // EnterForm
            // 
            this.ClientSize = new Size(300, 300);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel10);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // 基类 Form 的构造函数也会改 Text，那时 lblText 还没建
            if (this.lblText != null)
                this.lblText.Text = this.Text;
            base.OnTextChanged(e);
        }
    }
}
