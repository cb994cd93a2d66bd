namespace SimpleDBToolVersionUp
{
    partial class FrmAddConn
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
            this.cLabel1 = new bxyztSkin.CControls.CLabel();
            this.txtIP = new bxyztSkin.CControls.CTextBox();
            this.cLabel2 = new bxyztSkin.CControls.CLabel();
            this.txtUserName = new bxyztSkin.CControls.CTextBox();
            this.cLabel3 = new bxyztSkin.CControls.CLabel();
            this.txtPassWord = new bxyztSkin.CControls.CTextBox();
            this.cLabel4 = new bxyztSkin.CControls.CLabel();
            this.comboxDBVersion = new bxyztSkin.CControls.CCombox();
            this.btnSave = new bxyztSkin.CControls.CButton();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(0, 224);
            this.panel10.Size = new System.Drawing.Size(300, 26);
            // 
            // cLabel1
            // 
            this.cLabel1.AutoSize = true;
            this.cLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLabel1.Location = new System.Drawing.Point(30, 58);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new System.Drawing.Size(77, 12);
            this.cLabel1.TabIndex = 0;
            this.cLabel1.Text = "服务器IP：";
            // 
            // txtIP
            // 
            this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIP.Location = new System.Drawing.Point(113, 54);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(154, 21);
            this.txtIP.TabIndex = 1;
            // 
            // cLabel2
            // 
            this.cLabel2.AutoSize = true;
            this.cLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLabel2.Location = new System.Drawing.Point(30, 91);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(53, 12);
            this.cLabel2.TabIndex = 2;
            this.cLabel2.Text = "用户名：";
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.Location = new System.Drawing.Point(113, 87);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(154, 21);
            this.txtUserName.TabIndex = 3;
            // 
            // cLabel3
            // 
            this.cLabel3.AutoSize = true;
            this.cLabel3.BackColor = System.Drawing.Color.Transparent;
            this.cLabel3.Location = new System.Drawing.Point(30, 124);
            this.cLabel3.Name = "cLabel3";
            this.cLabel3.Size = new System.Drawing.Size(41, 12);
            this.cLabel3.TabIndex = 4;
            this.cLabel3.Text = "密码：";
            // 
            // txtPassWord
            // 
            this.txtPassWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassWord.Location = new System.Drawing.Point(113, 120);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.PasswordChar = '*';
            this.txtPassWord.Size = new System.Drawing.Size(154, 21);
            this.txtPassWord.TabIndex = 5;
            // 
            // cLabel4
            // 
            this.cLabel4.AutoSize = true;
            this.cLabel4.BackColor = System.Drawing.Color.Transparent;
            this.cLabel4.Location = new System.Drawing.Point(30, 157);
            this.cLabel4.Name = "cLabel4";
            this.cLabel4.Size = new System.Drawing.Size(77, 12);
            this.cLabel4.TabIndex = 6;
            this.cLabel4.Text = "数据库版本：";
            // 
            // comboxDBVersion
            // 
            this.comboxDBVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxDBVersion.FormattingEnabled = true;
            this.comboxDBVersion.Location = new System.Drawing.Point(113, 153);
            this.comboxDBVersion.Name = "comboxDBVersion";
            this.comboxDBVersion.Size = new System.Drawing.Size(154, 20);
            this.comboxDBVersion.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Caption = "保存";
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnSave.Location = new System.Drawing.Point(111, 186);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(78, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.ToolTip = null;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmAddConn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 250);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.comboxDBVersion);
            this.Controls.Add(this.cLabel4);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.cLabel3);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.cLabel1);
            this.Name = "FrmAddConn";
            this.Text = "配置连接";
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.Controls.SetChildIndex(this.txtIP, 0);
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.Controls.SetChildIndex(this.txtUserName, 0);
            this.Controls.SetChildIndex(this.cLabel3, 0);
            this.Controls.SetChildIndex(this.txtPassWord, 0);
            this.Controls.SetChildIndex(this.cLabel4, 0);
            this.Controls.SetChildIndex(this.comboxDBVersion, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.panel10, 0);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private bxyztSkin.CControls.CLabel cLabel1;
        private bxyztSkin.CControls.CTextBox txtIP;
        private bxyztSkin.CControls.CLabel cLabel2;
        private bxyztSkin.CControls.CTextBox txtUserName;
        private bxyztSkin.CControls.CLabel cLabel3;
        private bxyztSkin.CControls.CTextBox txtPassWord;
        private bxyztSkin.CControls.CLabel cLabel4;
        private bxyztSkin.CControls.CCombox comboxDBVersion;
        private bxyztSkin.CControls.CButton btnSave;
    }
}
