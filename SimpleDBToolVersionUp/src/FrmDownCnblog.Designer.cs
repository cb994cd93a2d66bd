namespace SimpleDBToolVersionUp
{
    partial class FrmDownCnblog
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDownCnblog));
            this.btnDown = new bxyztSkin.CControls.CButton();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(0, 127);
            this.panel10.Size = new System.Drawing.Size(210, 26);
            // 
            // panel9
            // 
            this.panel9.Size = new System.Drawing.Size(126, 34);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDown.Caption = "下载网摘";
            this.btnDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDown.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255))))); ;
            this.btnDown.Location = new System.Drawing.Point(58, 68);
            this.btnDown.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnDown.MouseDownImage")));
            this.btnDown.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnDown.MouseMoveImage")));
            this.btnDown.Name = "btnDown";
            this.btnDown.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnDown.NormalImage")));
            this.btnDown.Size = new System.Drawing.Size(78, 30);
            this.btnDown.TabIndex = 3;
            this.btnDown.ToolTip = null;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // FrmDownCnblog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(210, 153);
            this.Controls.Add(this.btnDown);
            this.Name = "FrmDownCnblog";
            this.Text = "下载网摘";
            this.Controls.SetChildIndex(this.btnDown, 0);
            this.Controls.SetChildIndex(this.panel10, 0);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private bxyztSkin.CControls.CButton btnDown;
    }
}
