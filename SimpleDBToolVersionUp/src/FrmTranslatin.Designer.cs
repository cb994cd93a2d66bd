namespace SimpleDBToolVersionUp
{
    partial class FrmTranslatin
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
            this.components = new System.ComponentModel.Container();
            this.cPanel1 = new bxyztSkin.CControls.CPanel(this.components);
            this.radioButtonzte = new System.Windows.Forms.RadioButton();
            this.radioButtonetz = new System.Windows.Forms.RadioButton();
            this.cLabel1 = new bxyztSkin.CControls.CLabel();
            this.txtTran = new bxyztSkin.CControls.CTextBox();
            this.cLabel2 = new bxyztSkin.CControls.CLabel();
            this.txtFinaly = new bxyztSkin.CControls.CTextBox();
            this.cLabel3 = new bxyztSkin.CControls.CLabel();
            this.panelContent = new bxyztSkin.CControls.CPanel(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel9.SuspendLayout();
            this.cPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(0, 457);
            this.panel10.Size = new System.Drawing.Size(740, 26);
            // 
            // cPanel1
            // 
            this.cPanel1.BackColor = System.Drawing.Color.Transparent;
            this.cPanel1.Controls.Add(this.radioButtonzte);
            this.cPanel1.Controls.Add(this.radioButtonetz);
            this.cPanel1.Location = new System.Drawing.Point(16, 50);
            this.cPanel1.Name = "cPanel1";
            this.cPanel1.Size = new System.Drawing.Size(220, 37);
            this.cPanel1.TabIndex = 0;
            // 
            // radioButtonzte
            // 
            this.radioButtonzte.AutoSize = true;
            this.radioButtonzte.Checked = true;
            this.radioButtonzte.Location = new System.Drawing.Point(26, 12);
            this.radioButtonzte.Name = "radioButtonzte";
            this.radioButtonzte.Size = new System.Drawing.Size(59, 16);
            this.radioButtonzte.TabIndex = 5;
            this.radioButtonzte.TabStop = true;
            this.radioButtonzte.Text = "中译英";
            this.radioButtonzte.UseVisualStyleBackColor = true;
            this.radioButtonzte.CheckedChanged += new System.EventHandler(this.radioButtonzte_CheckedChanged);
            // 
            // radioButtonetz
            // 
            this.radioButtonetz.AutoSize = true;
            this.radioButtonetz.Location = new System.Drawing.Point(115, 12);
            this.radioButtonetz.Name = "radioButtonetz";
            this.radioButtonetz.Size = new System.Drawing.Size(59, 16);
            this.radioButtonetz.TabIndex = 4;
            this.radioButtonetz.Text = "英译中";
            this.radioButtonetz.UseVisualStyleBackColor = true;
            this.radioButtonetz.CheckedChanged += new System.EventHandler(this.radioButtonetz_CheckedChanged);
            // 
            // cLabel1
            // 
            this.cLabel1.AutoSize = true;
            this.cLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLabel1.Location = new System.Drawing.Point(62, 103);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new System.Drawing.Size(29, 12);
            this.cLabel1.TabIndex = 1;
            this.cLabel1.Text = "原文";
            // 
            // txtTran
            // 
            this.txtTran.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTran.Location = new System.Drawing.Point(16, 128);
            this.txtTran.Multiline = true;
            this.txtTran.Name = "txtTran";
            this.txtTran.Size = new System.Drawing.Size(302, 137);
            this.txtTran.TabIndex = 2;
            this.txtTran.TextChanged += new System.EventHandler(this.txtTran_TextChanged);
            // 
            // cLabel2
            // 
            this.cLabel2.AutoSize = true;
            this.cLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLabel2.Location = new System.Drawing.Point(51, 280);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(29, 12);
            this.cLabel2.TabIndex = 1;
            this.cLabel2.Text = "结果";
            // 
            // txtFinaly
            // 
            this.txtFinaly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinaly.Location = new System.Drawing.Point(19, 305);
            this.txtFinaly.Multiline = true;
            this.txtFinaly.Name = "txtFinaly";
            this.txtFinaly.Size = new System.Drawing.Size(302, 137);
            this.txtFinaly.TabIndex = 2;
            // 
            // cLabel3
            // 
            this.cLabel3.AutoSize = true;
            this.cLabel3.BackColor = System.Drawing.Color.Transparent;
            this.cLabel3.Location = new System.Drawing.Point(427, 103);
            this.cLabel3.Name = "cLabel3";
            this.cLabel3.Size = new System.Drawing.Size(53, 12);
            this.cLabel3.TabIndex = 1;
            this.cLabel3.Text = "其他结果";
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.Transparent;
            this.panelContent.Location = new System.Drawing.Point(370, 128);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(342, 314);
            this.panelContent.TabIndex = 3;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmTranslatin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 483);
            this.Controls.Add(this.cPanel1);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.txtFinaly);
            this.Controls.Add(this.txtTran);
            this.Controls.Add(this.cLabel3);
            this.Controls.Add(this.cLabel2);
            this.Name = "FrmTranslatin";
            this.Text = "翻译";
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.Controls.SetChildIndex(this.cLabel3, 0);
            this.Controls.SetChildIndex(this.txtTran, 0);
            this.Controls.SetChildIndex(this.txtFinaly, 0);
            this.Controls.SetChildIndex(this.panelContent, 0);
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.Controls.SetChildIndex(this.cPanel1, 0);
            this.Controls.SetChildIndex(this.panel10, 0);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.cPanel1.ResumeLayout(false);
            this.cPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private bxyztSkin.CControls.CPanel cPanel1;
        private System.Windows.Forms.RadioButton radioButtonzte;
        private System.Windows.Forms.RadioButton radioButtonetz;
        private bxyztSkin.CControls.CLabel cLabel1;
        private bxyztSkin.CControls.CTextBox txtTran;
        private bxyztSkin.CControls.CLabel cLabel2;
        private bxyztSkin.CControls.CTextBox txtFinaly;
        private bxyztSkin.CControls.CLabel cLabel3;
        private bxyztSkin.CControls.CPanel panelContent;
        private System.Windows.Forms.Timer timer1;
    }
}
