namespace SimpleDBToolVersionUp
{
    partial class FrmCreateCode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateCode));
            this.btnGenerate = new bxyztSkin.CControls.CButton();
            this.cPanel1 = new bxyztSkin.CControls.CPanel(this.components);
            this.rBtnJoinTable = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.rbtnSingleDB = new System.Windows.Forms.RadioButton();
            this.rbtnSingleTable = new System.Windows.Forms.RadioButton();
            this.cLabel1 = new bxyztSkin.CControls.CLabel();
            this.panelDB = new bxyztSkin.CControls.CPanel(this.components);
            this.lblDBDesc = new bxyztSkin.CControls.CLabel();
            this.comboxDBType = new bxyztSkin.CControls.CCombox();
            this.cLabel2 = new bxyztSkin.CControls.CLabel();
            this.panelParam = new bxyztSkin.CControls.CPanel(this.components);
            this.cPanel4 = new bxyztSkin.CControls.CPanel(this.components);
            this.txtFuncName = new bxyztSkin.CControls.CTextBox();
            this.cLabel3 = new bxyztSkin.CControls.CLabel();
            this.cLabel7 = new bxyztSkin.CControls.CLabel();
            this.txtClassName = new bxyztSkin.CControls.CTextBox();
            this.txtNameSpace = new bxyztSkin.CControls.CTextBox();
            this.cLabel4 = new bxyztSkin.CControls.CLabel();
            this.cLabel6 = new bxyztSkin.CControls.CLabel();
            this.cLabel5 = new bxyztSkin.CControls.CLabel();
            this.btnDBDetail = new bxyztSkin.CControls.CButton();
            this.btnOpen = new bxyztSkin.CControls.CButton();
            this.panel9.SuspendLayout();
            this.cPanel1.SuspendLayout();
            this.panelDB.SuspendLayout();
            this.panelParam.SuspendLayout();
            this.cPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(0, 488);
            this.panel10.Size = new System.Drawing.Size(944, 26);
            // 
            // btnGenerate
            // 
            this.btnGenerate.BackColor = System.Drawing.Color.Transparent;
            this.btnGenerate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGenerate.BackgroundImage")));
            this.btnGenerate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGenerate.Caption = "生成代码";
            this.btnGenerate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGenerate.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnGenerate.Location = new System.Drawing.Point(578, 377);
            this.btnGenerate.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnGenerate.MouseDownImage")));
            this.btnGenerate.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnGenerate.MouseMoveImage")));
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnGenerate.NormalImage")));
            this.btnGenerate.Size = new System.Drawing.Size(78, 30);
            this.btnGenerate.TabIndex = 72;
            this.btnGenerate.ToolTip = null;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // cPanel1
            // 
            this.cPanel1.BackColor = System.Drawing.Color.Transparent;
            this.cPanel1.Controls.Add(this.rBtnJoinTable);
            this.cPanel1.Controls.Add(this.radioButton1);
            this.cPanel1.Controls.Add(this.rbtnSingleDB);
            this.cPanel1.Controls.Add(this.rbtnSingleTable);
            this.cPanel1.Controls.Add(this.cLabel1);
            this.cPanel1.Location = new System.Drawing.Point(559, 64);
            this.cPanel1.Name = "cPanel1";
            this.cPanel1.Size = new System.Drawing.Size(348, 46);
            this.cPanel1.TabIndex = 73;
            this.cPanel1.Controls.SetChildIndex(this.cLabel1, 0);
            this.cPanel1.Controls.SetChildIndex(this.rbtnSingleTable, 0);
            this.cPanel1.Controls.SetChildIndex(this.rbtnSingleDB, 0);
            this.cPanel1.Controls.SetChildIndex(this.radioButton1, 0);
            this.cPanel1.Controls.SetChildIndex(this.rBtnJoinTable, 0);
            // 
            // rBtnJoinTable
            // 
            this.rBtnJoinTable.AutoSize = true;
            this.rBtnJoinTable.Location = new System.Drawing.Point(236, 16);
            this.rBtnJoinTable.Name = "rBtnJoinTable";
            this.rBtnJoinTable.Size = new System.Drawing.Size(47, 16);
            this.rBtnJoinTable.TabIndex = 43;
            this.rBtnJoinTable.Text = "连表";
            this.rBtnJoinTable.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(288, 16);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(35, 16);
            this.radioButton1.TabIndex = 42;
            this.radioButton1.Text = "无";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // rbtnSingleDB
            // 
            this.rbtnSingleDB.AutoSize = true;
            this.rbtnSingleDB.Location = new System.Drawing.Point(107, 16);
            this.rbtnSingleDB.Name = "rbtnSingleDB";
            this.rbtnSingleDB.Size = new System.Drawing.Size(59, 16);
            this.rbtnSingleDB.TabIndex = 41;
            this.rbtnSingleDB.Text = "单个库";
            this.rbtnSingleDB.UseVisualStyleBackColor = true;
            // 
            // rbtnSingleTable
            // 
            this.rbtnSingleTable.AutoSize = true;
            this.rbtnSingleTable.Checked = true;
            this.rbtnSingleTable.Location = new System.Drawing.Point(171, 16);
            this.rbtnSingleTable.Name = "rbtnSingleTable";
            this.rbtnSingleTable.Size = new System.Drawing.Size(59, 16);
            this.rbtnSingleTable.TabIndex = 40;
            this.rbtnSingleTable.TabStop = true;
            this.rbtnSingleTable.Text = "单个表";
            this.rbtnSingleTable.UseVisualStyleBackColor = true;
            // 
            // cLabel1
            // 
            this.cLabel1.AutoSize = true;
            this.cLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLabel1.Location = new System.Drawing.Point(13, 18);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new System.Drawing.Size(89, 12);
            this.cLabel1.TabIndex = 44;
            this.cLabel1.Text = "生成代码范围：";
            // 
            // panelDB
            // 
            this.panelDB.BackColor = System.Drawing.Color.Transparent;
            this.panelDB.Controls.Add(this.lblDBDesc);
            this.panelDB.Controls.Add(this.comboxDBType);
            this.panelDB.Controls.Add(this.cLabel2);
            this.panelDB.Location = new System.Drawing.Point(559, 281);
            this.panelDB.Name = "panelDB";
            this.panelDB.Size = new System.Drawing.Size(348, 70);
            this.panelDB.TabIndex = 74;
            this.panelDB.Visible = false;
            // 
            // lblDBDesc
            // 
            this.lblDBDesc.AutoSize = true;
            this.lblDBDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDBDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblDBDesc.Location = new System.Drawing.Point(107, 49);
            this.lblDBDesc.Name = "lblDBDesc";
            this.lblDBDesc.Size = new System.Drawing.Size(77, 12);
            this.lblDBDesc.TabIndex = 46;
            this.lblDBDesc.Text = "生成方式描述";
            // 
            // comboxDBType
            // 
            this.comboxDBType.FormattingEnabled = true;
            this.comboxDBType.Items.AddRange(new object[] {
            "普通SQL",
            "普通Param",
            "普通Proc",
            "企业库SQL",
            "企业库Param",
            "企业库Proc"});
            this.comboxDBType.Location = new System.Drawing.Point(103, 14);
            this.comboxDBType.Name = "comboxDBType";
            this.comboxDBType.Size = new System.Drawing.Size(118, 20);
            this.comboxDBType.TabIndex = 45;
            this.comboxDBType.SelectedIndexChanged += new System.EventHandler(this.comboxDBType_SelectedIndexChanged);
            // 
            // cLabel2
            // 
            this.cLabel2.AutoSize = true;
            this.cLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLabel2.Location = new System.Drawing.Point(17, 18);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(77, 12);
            this.cLabel2.TabIndex = 44;
            this.cLabel2.Text = "DB代码类型：";
            // 
            // panelParam
            // 
            this.panelParam.BackColor = System.Drawing.Color.Transparent;
            this.panelParam.Controls.Add(this.cPanel4);
            this.panelParam.Controls.Add(this.cLabel5);
            this.panelParam.Location = new System.Drawing.Point(559, 128);
            this.panelParam.Name = "panelParam";
            this.panelParam.Size = new System.Drawing.Size(348, 142);
            this.panelParam.TabIndex = 75;
            // 
            // cPanel4
            // 
            this.cPanel4.BackColor = System.Drawing.Color.Transparent;
            this.cPanel4.Controls.Add(this.txtFuncName);
            this.cPanel4.Controls.Add(this.cLabel3);
            this.cPanel4.Controls.Add(this.cLabel7);
            this.cPanel4.Controls.Add(this.txtClassName);
            this.cPanel4.Controls.Add(this.txtNameSpace);
            this.cPanel4.Controls.Add(this.cLabel4);
            this.cPanel4.Controls.Add(this.cLabel6);
            this.cPanel4.Location = new System.Drawing.Point(3, 21);
            this.cPanel4.Name = "cPanel4";
            this.cPanel4.Size = new System.Drawing.Size(342, 111);
            this.cPanel4.TabIndex = 45;
            // 
            // txtFuncName
            // 
            this.txtFuncName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFuncName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.txtFuncName.Location = new System.Drawing.Point(135, 82);
            this.txtFuncName.Name = "txtFuncName";
            this.txtFuncName.Size = new System.Drawing.Size(167, 21);
            this.txtFuncName.TabIndex = 52;
            this.txtFuncName.Text = "    *F*";
            this.txtFuncName.Leave += new System.EventHandler(this.txtFuncName_Leave);
            this.txtFuncName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtFuncName_MouseClick);
            this.txtFuncName.MouseEnter += new System.EventHandler(this.txtFuncName_MouseEnter);
            // 
            // cLabel3
            // 
            this.cLabel3.AutoSize = true;
            this.cLabel3.BackColor = System.Drawing.Color.Transparent;
            this.cLabel3.Location = new System.Drawing.Point(9, 87);
            this.cLabel3.Name = "cLabel3";
            this.cLabel3.Size = new System.Drawing.Size(89, 12);
            this.cLabel3.TabIndex = 51;
            this.cLabel3.Text = "方法命名方式：";
            // 
            // cLabel7
            // 
            this.cLabel7.AutoSize = true;
            this.cLabel7.BackColor = System.Drawing.Color.Transparent;
            this.cLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.cLabel7.Location = new System.Drawing.Point(260, 23);
            this.cLabel7.Name = "cLabel7";
            this.cLabel7.Size = new System.Drawing.Size(0, 12);
            this.cLabel7.TabIndex = 50;
            // 
            // txtClassName
            // 
            this.txtClassName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClassName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.txtClassName.Location = new System.Drawing.Point(135, 50);
            this.txtClassName.Name = "txtClassName";
            this.txtClassName.Size = new System.Drawing.Size(167, 21);
            this.txtClassName.TabIndex = 48;
            this.txtClassName.Text = "    *T*";
            this.txtClassName.Leave += new System.EventHandler(this.txtClassName_Leave);
            this.txtClassName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtClassName_MouseClick);
            this.txtClassName.MouseEnter += new System.EventHandler(this.txtClassName_MouseEnter);
            // 
            // txtNameSpace
            // 
            this.txtNameSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameSpace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.txtNameSpace.Location = new System.Drawing.Point(135, 18);
            this.txtNameSpace.Name = "txtNameSpace";
            this.txtNameSpace.Size = new System.Drawing.Size(167, 21);
            this.txtNameSpace.TabIndex = 47;
            this.txtNameSpace.Text = "    *N*";
            this.txtNameSpace.Leave += new System.EventHandler(this.txtNameSpace_Leave);
            this.txtNameSpace.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtNameSpace_MouseClick);
            this.txtNameSpace.MouseEnter += new System.EventHandler(this.txtNameSpace_MouseEnter);
            // 
            // cLabel4
            // 
            this.cLabel4.AutoSize = true;
            this.cLabel4.BackColor = System.Drawing.Color.Transparent;
            this.cLabel4.Location = new System.Drawing.Point(9, 23);
            this.cLabel4.Name = "cLabel4";
            this.cLabel4.Size = new System.Drawing.Size(113, 12);
            this.cLabel4.TabIndex = 45;
            this.cLabel4.Text = "类文件的命名空间：";
            // 
            // cLabel6
            // 
            this.cLabel6.AutoSize = true;
            this.cLabel6.BackColor = System.Drawing.Color.Transparent;
            this.cLabel6.Location = new System.Drawing.Point(9, 55);
            this.cLabel6.Name = "cLabel6";
            this.cLabel6.Size = new System.Drawing.Size(77, 12);
            this.cLabel6.TabIndex = 46;
            this.cLabel6.Text = "类命名方式：";
            // 
            // cLabel5
            // 
            this.cLabel5.AutoSize = true;
            this.cLabel5.BackColor = System.Drawing.Color.Transparent;
            this.cLabel5.Location = new System.Drawing.Point(17, 6);
            this.cLabel5.Name = "cLabel5";
            this.cLabel5.Size = new System.Drawing.Size(65, 12);
            this.cLabel5.TabIndex = 44;
            this.cLabel5.Text = "生成参数：";
            // 
            // btnDBDetail
            // 
            this.btnDBDetail.BackColor = System.Drawing.Color.Transparent;
            this.btnDBDetail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDBDetail.BackgroundImage")));
            this.btnDBDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDBDetail.Caption = "库详细";
            this.btnDBDetail.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDBDetail.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnDBDetail.Location = new System.Drawing.Point(812, 377);
            this.btnDBDetail.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnDBDetail.MouseDownImage")));
            this.btnDBDetail.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnDBDetail.MouseMoveImage")));
            this.btnDBDetail.Name = "btnDBDetail";
            this.btnDBDetail.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnDBDetail.NormalImage")));
            this.btnDBDetail.Size = new System.Drawing.Size(78, 30);
            this.btnDBDetail.TabIndex = 77;
            this.btnDBDetail.ToolTip = null;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpen.BackgroundImage")));
            this.btnOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpen.Caption = "打开目录";
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnOpen.Location = new System.Drawing.Point(695, 377);
            this.btnOpen.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnOpen.MouseDownImage")));
            this.btnOpen.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnOpen.MouseMoveImage")));
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnOpen.NormalImage")));
            this.btnOpen.Size = new System.Drawing.Size(78, 30);
            this.btnOpen.TabIndex = 76;
            this.btnOpen.ToolTip = null;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // FrmCreateCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 514);
            this.Controls.Add(this.btnDBDetail);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.panelParam);
            this.Controls.Add(this.cPanel1);
            this.Controls.Add(this.panelDB);
            this.Controls.Add(this.btnGenerate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCreateCode";
            this.Text = "生成代码";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.btnGenerate, 0);
            this.Controls.SetChildIndex(this.panelDB, 0);
            this.Controls.SetChildIndex(this.cPanel1, 0);
            this.Controls.SetChildIndex(this.panelParam, 0);
            this.Controls.SetChildIndex(this.btnOpen, 0);
            this.Controls.SetChildIndex(this.btnDBDetail, 0);
            this.Controls.SetChildIndex(this.panel10, 0);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.cPanel1.ResumeLayout(false);
            this.cPanel1.PerformLayout();
            this.panelDB.ResumeLayout(false);
            this.panelDB.PerformLayout();
            this.panelParam.ResumeLayout(false);
            this.panelParam.PerformLayout();
            this.cPanel4.ResumeLayout(false);
            this.cPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private bxyztSkin.CControls.CButton btnGenerate;
        private bxyztSkin.CControls.CPanel cPanel1;
        private bxyztSkin.CControls.CLabel cLabel1;
        private System.Windows.Forms.RadioButton rBtnJoinTable;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton rbtnSingleDB;
        private System.Windows.Forms.RadioButton rbtnSingleTable;
        private bxyztSkin.CControls.CPanel panelDB;
        private bxyztSkin.CControls.CLabel cLabel2;
        private bxyztSkin.CControls.CLabel lblDBDesc;
        private bxyztSkin.CControls.CCombox comboxDBType;
        private bxyztSkin.CControls.CPanel panelParam;
        private bxyztSkin.CControls.CLabel cLabel5;
        private bxyztSkin.CControls.CPanel cPanel4;
        private bxyztSkin.CControls.CLabel cLabel4;
        private bxyztSkin.CControls.CLabel cLabel6;
        private bxyztSkin.CControls.CTextBox txtNameSpace;
        private bxyztSkin.CControls.CTextBox txtClassName;
        private bxyztSkin.CControls.CButton btnDBDetail;
        private bxyztSkin.CControls.CButton btnOpen;
        private bxyztSkin.CControls.CLabel cLabel7;
        private bxyztSkin.CControls.CTextBox txtFuncName;
        private bxyztSkin.CControls.CLabel cLabel3;
    }
}
