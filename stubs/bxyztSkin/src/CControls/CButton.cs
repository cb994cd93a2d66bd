// 替身（stand-in）：皮肤库 bxyztSkin 无处可得，这里只写程序用到的成员。
// CButton 是普通的按钮：显示 Caption，有 NormalImage 时显示它，鼠标移入、按下时换成对应的图片。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace bxyztSkin.CControls
{
    public class CButton : Button
    {
        private Image normalImage;
        private Image mouseDownImage;
        private Image mouseMoveImage;
        private Color imageTransparentColor = Color.Magenta;
        private string toolTip;
        private ToolTip tip;

        public CButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 按钮上的文字
        /// </summary>
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; ShowImage(normalImage); }
        }

        public Image MouseDownImage
        {
            get { return mouseDownImage; }
            set { mouseDownImage = value; }
        }

        public Image MouseMoveImage
        {
            get { return mouseMoveImage; }
            set { mouseMoveImage = value; }
        }

        /// <summary>
        /// 图片中这个颜色显示为透明
        /// </summary>
        public Color ImageTransparentColor
        {
            get { return imageTransparentColor; }
            set { imageTransparentColor = value; ShowImage(normalImage); }
        }

        /// <summary>
        /// 鼠标停留时的提示，null 为不提示
        /// </summary>
        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                if (tip == null && value != null)
                    tip = new ToolTip();
                if (tip != null)
                    tip.SetToolTip(this, value);
            }
        }

        private void ShowImage(Image img)
        {
            Bitmap bmp = img as Bitmap;
            if (bmp != null)
            {
                bmp = new Bitmap(bmp);
                bmp.MakeTransparent(imageTransparentColor);
                Image = bmp;
            }
            else
            {
                Image = img;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            ShowImage(mouseMoveImage ?? normalImage);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            ShowImage(normalImage);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ShowImage(mouseDownImage ?? normalImage);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            ShowImage(mouseMoveImage ?? normalImage);
            base.OnMouseUp(e);
        }
    }
}
