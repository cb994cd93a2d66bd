/*
 * A tray-only launcher whose context menu opens the program's tool windows. The constructor walks
 * the menu tree and attaches one shared click handler to each leaf item. menu_Click then matches
 * the clicked caption and either opens a new tool window or shows the one already open. Each tool
 * keeps its last window in a field, so a reopened window is reused until it has been closed. The
 * five code-generation entries share one field, which is reused only when its DBCodeRange matches
 * the chosen entry.
 */
using Entity.Enum;
using System;
using System.Windows.Forms;

namespace SimpleDBToolVersionUp
{
    public partial class FormStart : Form
    {
        /// <summary>
        /// Each field holds the last window opened for one tool. It is null until the first click,
        /// and it still holds a disposed form after that window is closed, which is why menu_Click
        /// also checks IsDisposed.
        /// </summary>
        FrmCreateDB _frmCreateDB = null;
        /// <summary>
        /// Only one window is referenced at a time, although several code windows can be open. With
        /// a stored-procedure window open, choosing the entity entry stores a new Model window
        /// here. Choosing stored procedures again then creates a second window even though the
        /// first is still on screen.
        /// </summary>
        FrmCreateCode _frmCreateCode = null;
        FrmCreateWord _frmCreateWord = null;
        FrmAddConn _frmAddServer = null;
        FrmDownCnblog _frmDown = null;
        FrmTranslatin _frmTran = null;
        public FormStart()
        {
            // Must run before AddMenuEvents, because it builds contextMenuStrip1 and the items
            // that AddMenuEvents walks.
            InitializeComponent();
            // Hidden from the taskbar and minimized, so the tray icon is the only way in.
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Minimized;
            //添加菜单事件
            AddMenuEvents(contextMenuStrip1);
        }
        //添加菜单事件
        private void AddMenuEvents(ContextMenuStrip m)
        {
            // Only the top level is filtered by type here. Top-level separators and other non-menu
            // items are skipped rather than cast.
            foreach (ToolStripItem item in m.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    ChildMenu((ToolStripMenuItem)item);
                }
            }
        }
        //添加菜单事件
        private void ChildMenu(ToolStripMenuItem menu)
        {
            // Only leaf items get a handler. Items that have submenus just open them.
            if (menu.HasDropDownItems)
            {
                // Every drop-down item must be a ToolStripMenuItem. The cast in this loop throws
                // on anything else, such as a separator.
                foreach (ToolStripMenuItem item in menu.DropDownItems)
                {
                    // The recursion goes as deep as the menu nests. A top item's submenu entries
                    // are each visited in turn, and only the ones without their own submenu get
                    // the handler.
                    ChildMenu(item);
                }
            }
            else
            {
                // The handler is attached once, during construction. Calling AddMenuEvents a
                // second time would add it again, and each click would then run menu_Click twice.
                menu.Click += new EventHandler(menu_Click);
            }
        }

        private void menu_Click(object sender, EventArgs e)
        {
            // Only ToolStripMenuItem leaves are wired to this handler, so the cast always yields
            // an item here.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // Dispatch is by caption text, so renaming a menu caption without changing its case
            // here silently disconnects that item.
            switch (item.Text)
            { 
                case "配置连接":
                    // One instance per window type. A closed window is disposed, so it is
                    // recreated; an open one is just shown again.
                    if (!(_frmAddServer != null && !_frmAddServer.IsDisposed))
                    {
                        // The new window is stored before Show is called. A later click then finds
                        // it and reuses it instead of building another.
                        _frmAddServer = new FrmAddConn();
                        _frmAddServer.Show();
                    }
                    else
                    {
                        _frmAddServer.Show();
                    }
                    break;
                case "截图":
                    break;
                case "翻译":
                    if (!(_frmTran != null && !_frmTran.IsDisposed))
                    {
                        _frmTran = new FrmTranslatin();
                        _frmTran.Show();
                    }
                    else
                    {
                        _frmTran.Show();
                    }
                    break;
                case "下载网摘":
                    if (!(_frmDown != null && !_frmDown.IsDisposed))
                    {
                        _frmDown = new FrmDownCnblog();
                        _frmDown.Show();
                    }
                    else
                    {
                        _frmDown.Show();
                    }
                    break;
                case "进生成建表sql":
                    break;
                case "进建库建表":
                    if (!(_frmCreateDB != null && !_frmCreateDB.IsDisposed))
                    {
                        _frmCreateDB = new FrmCreateDB();
                        _frmCreateDB.Show();
                    }
                    else
                    {
                        _frmCreateDB.Show();
                    }
                    break;
                case"出生成文档":
                    if (!(_frmCreateWord != null && !_frmCreateWord.IsDisposed))
                    {
                        _frmCreateWord = new FrmCreateWord();
                        _frmCreateWord.Show();
                    }
                    else
                    {
                        _frmCreateWord.Show();
                    }
                    break;
                case "出生成存储过程":
                    // All five code-generation entries share one window field. While one is open,
                    // picking the same entry shows it again; another entry opens a new window with
                    // its own DBCodeRange.
                    if (!(_frmCreateCode != null && !_frmCreateCode.IsDisposed && _frmCreateCode.FuncCodeType == DBCodeRange.StoredProcedures))
                    {
                        // When the same window is already open with StoredProcedures, the
                        // condition is false and it is only shown again. When it was opened with
                        // Model, the range check fails and this line replaces it.
                        _frmCreateCode = new FrmCreateCode(DBCodeRange.StoredProcedures);
                        _frmCreateCode.Show();
                    }
                    else
                    {
                        _frmCreateCode.Show();
                    }
                    break;
                case "出生成实体":
                    // The same reuse test as the stored-procedure case, but keyed on
                    // DBCodeRange.Model.
                    if (!(_frmCreateCode != null && !_frmCreateCode.IsDisposed && _frmCreateCode.FuncCodeType == DBCodeRange.Model))
                    {
                        _frmCreateCode = new FrmCreateCode(DBCodeRange.Model);
                        _frmCreateCode.Show();
                    }
                    else
                    {
                        _frmCreateCode.Show();
                    }
                    break;
                case "出生成数据层":
                    if (!(_frmCreateCode != null && !_frmCreateCode.IsDisposed && _frmCreateCode.FuncCodeType == DBCodeRange.DB))
                    {
                        _frmCreateCode = new FrmCreateCode(DBCodeRange.DB);
                        _frmCreateCode.Show();
                    }
                    else
                    {
                        _frmCreateCode.Show();
                    }
                    break;
                case "出生成业务层":
                    if (!(_frmCreateCode != null && !_frmCreateCode.IsDisposed && _frmCreateCode.FuncCodeType == DBCodeRange.BLL))
                    {
                        _frmCreateCode = new FrmCreateCode(DBCodeRange.BLL);
                        _frmCreateCode.Show();
                    }
                    else
                    {
                        _frmCreateCode.Show();
                    }
                    break;
                case"出生成页面":
                    if (!(_frmCreateCode != null && !_frmCreateCode.IsDisposed && _frmCreateCode.FuncCodeType == DBCodeRange.WebPage))
                    {
                        _frmCreateCode = new FrmCreateCode(DBCodeRange.WebPage);
                        _frmCreateCode.Show();
                    }
                    else
                    {
                        _frmCreateCode.Show();
                    }
                    break;
                case"退出":
                // 先收起托盘图标：Mono 下图标留到进程结束才收起，会使退出卡住或崩溃
                notifyIcon1.Visible = false;
                // The tray icon is hidden first, so this Close does not leave it visible while the
                // form shuts down.
                Close();
                    break;
                // A leaf item whose caption matches none of the cases does nothing when clicked.
                default:
                    break;
            }
        
        
            
        }
    }
}
