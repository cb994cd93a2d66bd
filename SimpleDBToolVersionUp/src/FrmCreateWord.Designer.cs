using System.Windows.Forms;

namespace SimpleDBToolVersionUp
{
    partial class FrmCreateWord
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


        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateWord));
            this.btnView = new bxyztSkin.CControls.CButton();
            this.btnCreate = new bxyztSkin.CControls.CButton();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(0, 510);
            this.panel10.Size = new System.Drawing.Size(536, 26);
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.Transparent;
            this.btnView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnView.BackgroundImage")));
            this.btnView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnView.Caption = "";
            this.btnView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnView.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnView.Location = new System.Drawing.Point(70, 468);
            this.btnView.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnView.MouseDownImage")));
            this.btnView.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnView.MouseMoveImage")));
            this.btnView.Name = "btnView";
            this.btnView.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnView.NormalImage")));
            this.btnView.Size = new System.Drawing.Size(78, 30);
            this.btnView.TabIndex = 69;
            this.btnView.ToolTip = null;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.Transparent;
            this.btnCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCreate.BackgroundImage")));
            this.btnCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreate.Caption = "";
            this.btnCreate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCreate.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnCreate.Location = new System.Drawing.Point(177, 468);
            this.btnCreate.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnCreate.MouseDownImage")));
            this.btnCreate.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnCreate.MouseMoveImage")));
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCreate.NormalImage")));
            this.btnCreate.Size = new System.Drawing.Size(78, 30);
            this.btnCreate.TabIndex = 70;
            this.btnCreate.ToolTip = null;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // FrmCreateWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 536);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnView);
            this.Name = "FrmCreateWord";
            this.Text = "生成文档";
            this.Controls.SetChildIndex(this.btnView, 0);
            this.Controls.SetChildIndex(this.btnCreate, 0);
            this.Controls.SetChildIndex(this.panel10, 0);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private bxyztSkin.CControls.CButton btnView;
        private bxyztSkin.CControls.CButton btnCreate;
    }
}
