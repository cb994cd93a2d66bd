namespace SimpleDBToolVersionUp
{
    partial class FormStart
    {
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 系统工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 配置字符串ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 翻译ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下载网摘ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 配置字符串ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 生成选项ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 进生成建表sqlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出生成文档ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出生成存储过程ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出生成实体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出生成数据层ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出生成业务层ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出生成页面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 进建库建表toolStripMenuItem;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStart));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.系统工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.配置字符串ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.翻译ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下载网摘ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.配置字符串ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.生成选项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.进建库建表toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.进生成建表sqlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出生成文档ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出生成存储过程ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出生成实体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出生成数据层ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出生成业务层ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出生成页面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "生成器文本";
            this.notifyIcon1.BalloonTipTitle = "生成器标题";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "生成器菜单";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统工具ToolStripMenuItem,
            this.生成选项ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            // 
            // 系统工具ToolStripMenuItem
            // 
            this.系统工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.配置字符串ToolStripMenuItem,
            this.翻译ToolStripMenuItem,
            this.下载网摘ToolStripMenuItem,
            this.配置字符串ToolStripMenuItem1});
            this.系统工具ToolStripMenuItem.Name = "系统工具ToolStripMenuItem";
            this.系统工具ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.系统工具ToolStripMenuItem.Text = "系统工具";
            // 
            // 配置字符串ToolStripMenuItem
            // 
            this.配置字符串ToolStripMenuItem.Name = "配置字符串ToolStripMenuItem";
            this.配置字符串ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.配置字符串ToolStripMenuItem.Text = "截图";
            // 
            // 翻译ToolStripMenuItem
            // 
            this.翻译ToolStripMenuItem.Name = "翻译ToolStripMenuItem";
            this.翻译ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.翻译ToolStripMenuItem.Text = "翻译";
            // 
            // 下载网摘ToolStripMenuItem
            // 
            this.下载网摘ToolStripMenuItem.Name = "下载网摘ToolStripMenuItem";
            this.下载网摘ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.下载网摘ToolStripMenuItem.Text = "下载网摘";
            // 
            // 配置字符串ToolStripMenuItem1
            // 
            this.配置字符串ToolStripMenuItem1.Name = "配置字符串ToolStripMenuItem1";
            this.配置字符串ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.配置字符串ToolStripMenuItem1.Text = "配置连接";
            // 
            // 生成选项ToolStripMenuItem
            // 
            this.生成选项ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.进建库建表toolStripMenuItem,
            this.进生成建表sqlToolStripMenuItem,
            this.出生成文档ToolStripMenuItem,
            this.出生成存储过程ToolStripMenuItem,
            this.出生成实体ToolStripMenuItem,
            this.出生成数据层ToolStripMenuItem,
            this.出生成业务层ToolStripMenuItem,
            this.出生成页面ToolStripMenuItem});
            this.生成选项ToolStripMenuItem.Name = "生成选项ToolStripMenuItem";
            this.生成选项ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.生成选项ToolStripMenuItem.Text = "生成选项";
            // 
            // 进建库建表toolStripMenuItem
            // 
            this.进建库建表toolStripMenuItem.Name = "进建库建表toolStripMenuItem";
            this.进建库建表toolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.进建库建表toolStripMenuItem.Text = "进建库建表";
            // 
            // 进生成建表sqlToolStripMenuItem
            // 
            this.进生成建表sqlToolStripMenuItem.Name = "进生成建表sqlToolStripMenuItem";
            this.进生成建表sqlToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.进生成建表sqlToolStripMenuItem.Text = "进生成建表sql";
            // 
            // 出生成文档ToolStripMenuItem
            // 
            this.出生成文档ToolStripMenuItem.Name = "出生成文档ToolStripMenuItem";
            this.出生成文档ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.出生成文档ToolStripMenuItem.Text = "出生成文档";
            // 
            // 出生成存储过程ToolStripMenuItem
            // 
            this.出生成存储过程ToolStripMenuItem.Name = "出生成存储过程ToolStripMenuItem";
            this.出生成存储过程ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.出生成存储过程ToolStripMenuItem.Text = "出生成存储过程";
            // 
            // 出生成实体ToolStripMenuItem
            // 
            this.出生成实体ToolStripMenuItem.Name = "出生成实体ToolStripMenuItem";
            this.出生成实体ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.出生成实体ToolStripMenuItem.Text = "出生成实体";
            // 
            // 出生成数据层ToolStripMenuItem
            // 
            this.出生成数据层ToolStripMenuItem.Name = "出生成数据层ToolStripMenuItem";
            this.出生成数据层ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.出生成数据层ToolStripMenuItem.Text = "出生成数据层";
            // 
            // 出生成业务层ToolStripMenuItem
            // 
            this.出生成业务层ToolStripMenuItem.Name = "出生成业务层ToolStripMenuItem";
            this.出生成业务层ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.出生成业务层ToolStripMenuItem.Text = "出生成业务层";
            // 
            // 出生成页面ToolStripMenuItem
            // 
            this.出生成页面ToolStripMenuItem.Name = "出生成页面ToolStripMenuItem";
            this.出生成页面ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.出生成页面ToolStripMenuItem.Text = "出生成页面";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // FormStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(116, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStart";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "FormStart";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
