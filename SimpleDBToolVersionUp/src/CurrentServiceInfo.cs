/*
 * A user control for choosing a saved server, a database type, a database and a set of tables,
 * with the choices exposed through public properties. Saved servers are listed as
 * "ip;user;password" strings, and ConnStr turns the selected entry and the chosen type into a
 * connection string. Changing the type runs a connection test. Only a passing SqlServer test fills
 * the database list and then the table list, each through a new Read built on that string. The
 * four move buttons copy Table items into listSelectBox and keep SelectTables in step with their
 * names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using System.Data.Sql;
using System.Data.SqlClient;

using bxyztSkin.CForm;
using BLL;
using Entity;
using Entity.Enum;
using System.Data.OleDb;
using Comm;

namespace SimpleDBToolVersionUp
{
    public partial class CurrentServiceInfo : EnterFrom
    {
        /// <summary>
        /// Reader for the current connection; BindDB and BindTables each replace it with a new Read
        /// built from the string they just made.
        /// </summary>
        Read _read = null;
        /// <summary>
        /// Add-connection window, kept so repeated clicks reuse it until the user closes it and it
        /// is disposed.
        /// </summary>
        FrmAddConn _frmAddServer = null;
        /// <summary>
        /// Backing value for SelectConnStr; set to ConnStr(2) after a database change or a passing
        /// type change, so for SqlServer it names the chosen database.
        /// </summary>
        string connstring;
        /// <summary>
        ///  执行数据库脚本服务器选择连接字串
        /// </summary>
        public string SelectConnStr
        {
            get { return connstring; }
            set { connstring = value; }
        }

        /// <summary>
        /// Display text of the chosen database, set whenever the listBoxDBS selection changes,
        /// including the change raised by binding.
        /// </summary>
        string dbname;

        public string DBName
        {
            get { return dbname; }
            set { dbname = value; }
        }
        /// <summary>
        /// Display text of the item selected in listSelectBox, which is a table name because
        /// DisplayMember there is TableName.
        /// </summary>
        string tablename;

        public string TableName
        {
            get { return tablename; }
            set { tablename = value; }
        }
        
         /// <summary>
         /// Names of the tables moved to listSelectBox, in the same order; null until a move button
         /// runs and again after remove-all, so readers must check for null.
         /// </summary>
         List<string> selecttables;

        public List<string> SelectTables
        {
            get { return selecttables; }
            set { selecttables = value; }
        }
         
        /// <summary>
        /// Combo box text saved after a passing connection test, one of the listed type names.
        /// </summary>
        string dbType;

        public string DbType
        {
            get { return dbType; }
            set { dbType = value; }
        }


        #region initialize

        /// <summary>
        /// constructor
        /// </summary>
        public CurrentServiceInfo()
        {
            // Controls must exist before captions are set and before BindConnStr binds the server
            // list.
            InitializeComponent();

            //按钮信息
            btnRefash.Caption = "刷新";
            btnAddServer.Caption = "添加配置串";
            btnLtoRAll.Caption = ">>";
            btnLtoROne.Caption = ">";
            btnRtoTAll.Caption = "<<";
            btnRtoLOne.Caption = "<";

            // Fills the server list at once so a server can be picked before the type combo is
            // used.
            BindConnStr();

        }
       
        #endregion

        #region Event
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefash_Click(object sender, EventArgs e)
        {
            BindConnStr();
        }

        private void btnAddServer_Click(object sender, EventArgs e)
        {
            // A new form is made only when none exists or the last one was closed; otherwise the
            // click only reloads the list.
            if (_frmAddServer == null || _frmAddServer.IsDisposed)
            {
                _frmAddServer = new FrmAddConn();
                _frmAddServer.Show();
            }
            // Show returns without waiting for the form to close, so this reload runs while it is
            // still open; entries saved through it appear on a later Refresh.
            BindConnStr();
        }

        #region Private Function
        /// <summary>
        /// 绑定配置串
        /// </summary>
        private void BindConnStr()
        {
            // Each saved server becomes one string of three ';'-separated parts, e.g. ip host1,
            // user u1, password p1 gives "host1;u1;p1"; ConnStr and TryConn split it back by
            // position.
            List<ServiceInfo> serverinfo = CommFunctions.GetServiceIPs();
            List<string> server = new List<string>();

            foreach (var item in serverinfo)
            {
                string str = item.ServicesIP + ";" + item.UserName + ";" + item.PassWord;
                server.Add(str);
            }

            // Replacing the DataSource rebuilds the list, and the selection moves to the first
            // entry when the list is not empty.
            listBoxServer.DataSource = server;
        }
        /// <summary>
        /// 生成服务器连接字符串
        /// </summary>
        /// <param name="flag">1:db 默认为master库,2：选择的库</param>
        /// <returns></returns>
        private string ConnStr(int flag)
        {
            //IP 


            string ip = "";
            string username = "";
            string pwd = "";
            // With no server selected this shows an alert and gives an empty string, and the
            // callers connect to nothing.
            if (listBoxServer.SelectedItem == null)
            {
                FormBase.Alert("请选择要连接的服务器");
                return "";
            }
            else
            {
                // listBoxServer.Text is the bound string, so index 0 is the server, 1 the user and
                // 2 the password; for "host1;u1;p1" that is host1, u1 and p1.
                string str = listBoxServer.Text;
                string[] server = str.Split(';');
                ip = server[0];
                username = server[1];
                pwd = server[2];
            }
            string dbname = "";
            string connString = "";

            // The type comes from the combo box text; Excel, Access or no choice fall to default
            // and yield "", which BindDB and BindTables treat like no server, returning without an
            // alert.
            switch (comboBoxDBType.Text)
            {
                // SqlServer2000 targets master, or with flag 2 the chosen database, as SqlServer does.
                case "SqlServer2000":
                    connString = "server=" + ip + ";uid=" + username + ";pwd=" + pwd + ";database=" + (flag == 2 && listBoxDBS.Text.Trim() != "" ? listBoxDBS.Text.Trim() : "master");
                    break;
                case "SqlServer":
                    // Flag 1 always uses master; flag 2 uses the selected database if listBoxDBS
                    // has text. With host1, u1, p1 and flag 1 the result is "Data
                    // Source=host1;Initial Catalog=master;Persist Security Info=false;User
                    // ID=u1;Password=p1".
                    dbname = "master";
                    if (flag == 2)
                    {
                        if (!string.IsNullOrEmpty(listBoxDBS.Text.Trim()))
                        {
                            dbname = listBoxDBS.Text.Trim();
                        }
                    }

                    connString = "Data Source=" + ip + ";Initial Catalog=" + dbname + ";Persist Security Info=false;User ID=" + username + ";Password=" + pwd;
                    break;
                case "Oracle":
                    // Oracle uses the fixed data source orcl; the server part of the entry and the
                    // flag are not used.
                    connString = "Data Source=orcl;Persist Security Info=false;User ID=" + username + ";Password=" + pwd;
                    break;
                case "MySQL":
                    // MySQL always targets information_schema, whatever the flag or the selected
                    // database.
                    connString = "Server=" + ip + ";User Id=" + username + ";Password=" + pwd + ";Persist Security Info=false;Database=information_schema";
                    break;
                default:
                    break;

            }

            return connString;
        }

        /// <summary>
        /// 绑定表
        /// </summary>
        private void BindTables()
        {
            // Flag 2 makes the table list follow the current text of listBoxDBS, so that list must
            // already be filled. With no server selected the list stays as it is.
            string connStr = ConnStr(2);
            if (connStr == "")
            {
                return;
            }
            // Each call builds a fresh Read, so tables come from the database named in the string
            // just built.
            _read = new Read(connStr);
            List<Table> tables = _read.ReadTables();
            listBoxTables.DisplayMember = "TableName";
            // DisplayMember is set before DataSource, so listBoxTables.Text is a table name, which
            // btnLtoROne compares against.
            listBoxTables.DataSource = tables;
        }
        /// <summary>
        /// 绑定库
        /// </summary>
        private void BindDB()
        {
            // Flag 1 gives master for SqlServer, the database the list of databases is read from.
            // With no server selected the list stays as it is.
            string connStr = ConnStr(1);
            if (connStr == "")
            {
                return;
            }
            _read = new Read(connStr);
            List<DataBase> dbs = _read.ReadDB();
            // DisplayMember is set first: binding raises SelectedIndexChanged, and its handler reads
            // the item's display text as the database name.
            listBoxDBS.DisplayMember = "DBName";
            listBoxDBS.DataSource = dbs;
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        private bool TryConn()
        {
            // Stays false unless the SqlServer test returns Success, so every other type makes the
            // caller skip binding.
            bool b = false;
            //登录验证
            LoginEnum _login = LoginEnum.Success;
            // The test always uses master and DBVersion.SqlServer2000, whatever type is chosen in
            // the combo box.
            ServiceInfo service = new ServiceInfo();
            service.DBName = "master";
            service.DBVersionInfo = DBVersion.SqlServer2000;
            // With no server selected there is nothing to test.
            if (listBoxServer.SelectedItem == null)
            {
                FormBase.Alert("请选择要连接的服务器");
                return b;
            }
            string str = listBoxServer.Text;
            // The entry has three ';'-separated parts.
            string[] server = str.Split(';');
            service.PassWord = server[2];
            service.ServicesIP = server[0];
            service.UserName = server[1];

            // Only SqlServer runs a test; SqlServer2000 and the other types break out with b still
            // false.
            switch (comboBoxDBType.Text)
            {
                case "SqlServer2000":
                    break;
                case "SqlServer":
                    #region 登陆验证
                    // A new DBConfig is made per test; each LoginEnum result other than Success
                    // shows its own alert and leaves b false.
                    _login = new DBConfig().TestConnection(service);
                    switch (_login)
                    {

                        case LoginEnum.Success:
                            #region 登陆成功
                            FormBase.Alert("测试连接成功");
                            b = true;
                            #endregion
                            break;
                        case LoginEnum.Fail:
                            #region Windows身份验证失败
                            FormBase.Alert("用户" + service.UserName + "登录失败。该用户与可信 SQL Server 连接无关联。");
                            #endregion
                            break;
                        case LoginEnum.UserOrPwdError:
                            FormBase.Alert("用户 '" + service.UserName + "' 登录失败。");
                            break;
                        case LoginEnum.UnKnow:
                            FormBase.Alert("请确定sqlserver已安装或者数据库服务已开启");
                            break;
                        default:
                            break;
                    }
                    #endregion
                    break;
                case "Oracle":
                    break;
                case "MySQL":
                    break;
                case "Excel":
                    break;
                case "Access":
                    break;
                default:
                    break;
            }
            return b;

        }
        #endregion

        /// <summary>
        /// 服务器选择变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 of the entry is the server, shown as the current server; BindDB then reloads
            // the database list for it.
            lblServiceName.Text = listBoxServer.Text.Split(';')[0];
            BindDB();
        }

        /// <summary>
        /// db类型变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxDBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Binding happens only after a passing test, which only the SqlServer choice can give;
            // on failure the lists and properties keep their old values.
            if (TryConn())
            {
                ///绑定库
                BindDB();
                //绑定表
                BindTables();

                // BindDB rebinds listBoxDBS, whose selection handler also binds tables and sets
                // DBName; this line stores the string for the database now selected.
                SelectConnStr = ConnStr(2);
                DbType = comboBoxDBType.Text;
                string str = listBoxServer.Text;
                string[] server = str.Split(';');
                lblServiceName.Text = server[0];
            }
            
        }
        /// <summary>
        /// 选择库事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxDBS_SelectedIndexChanged(object sender, EventArgs e)
        {      //绑定表
            // Tables are bound from ConnStr(2), which reads the newly selected database from
            // listBoxDBS.Text.
            BindTables();
            //获取数据名称
            DBName = listBoxDBS.Text;

            // Stored after DBName so that, for SqlServer, SelectConnStr names the same database.
            SelectConnStr = ConnStr(2);
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLtoRAll_Click(object sender, EventArgs e)
        {
            // A new list replaces the old one in both branches, so names never pile up from
            // earlier calls.
            SelectTables = new List<string>();
            if (listSelectBox.Items.Count == 0)
            {
                for (int i = 0; i < listBoxTables.Items.Count; i++)
                {
                    listSelectBox.Items.Add(listBoxTables.Items[i]);
                    SelectTables.Add(((Table)listBoxTables.Items[i]).TableName);
                }
            }
            else
            {
                // Clearing first means both branches end alike: with tables A, B, C listed,
                // listSelectBox holds A, B, C and SelectTables their names, however many were
                // selected before.
                listSelectBox.Items.Clear();
                for (int i = 0; i < listBoxTables.Items.Count; i++)
                {
                    listSelectBox.Items.Add(listBoxTables.Items[i]);
                    SelectTables.Add(((Table)listBoxTables.Items[i]).TableName);
                }
            }
            // Set after filling; the items are Table objects, so this makes them show by name.
            listSelectBox.DisplayMember = "TableName";
        }
        /// <summary>
        /// 选择一个添加到选中列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLtoROne_Click(object sender, EventArgs e)
        {
            // Nothing to add while no table is selected.
            if (listBoxTables.SelectedItem == null)
            {
                return;
            }
            // SelectTables may be null at start or after remove-all, so it is created on demand.
            if (SelectTables == null)
            {
                SelectTables = new List<string>();
            }
            listSelectBox.DisplayMember = "TableName";
            if (listSelectBox.Items.Count != 0)
            {
                bool b = false;
                //判断是否重复添加
                for (int i = 0; i < listSelectBox.Items.Count; i++)
                {
                    // listBoxTables.Text is the selected item's TableName, so a table already in
                    // listSelectBox is found by name and not added twice.
                    if (((Table)listSelectBox.Items[i]).TableName.Equals(listBoxTables.Text))
                        b = true;
                }
                //没有重复
                if (!b)
                {
                    // Inserting at Count appends, keeping listSelectBox and SelectTables in the
                    // same order.
                    listSelectBox.Items.Insert(listSelectBox.Items.Count, listBoxTables.SelectedItem);
                    SelectTables.Add(((Table)listBoxTables.SelectedItem).TableName);
                }
            }
            else
            {
                listSelectBox.Items.Insert(listSelectBox.Items.Count, listBoxTables.SelectedItem);
                SelectTables.Add(((Table)listBoxTables.SelectedItem).TableName);
            }
        }
        /// <summary>
        /// 拿出一个不添加到选中列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRtoLOne_Click(object sender, EventArgs e)
        {
            // The item is read before removal so its name can also be taken out of SelectTables;
            // List.Remove drops only the first equal name.
            object selected = listSelectBox.SelectedItem;
            listSelectBox.Items.Remove(selected);
            if (SelectTables != null && selected != null)
            {
                SelectTables.Remove(((Table)selected).TableName);
            }
        }

        private void btnRtoTAll_Click(object sender, EventArgs e)
        {
            listSelectBox.Items.Clear();
            // Null, not an empty list; btnLtoROne and btnLtoRAll create a new list on the next
            // move.
            SelectTables = null;
        }
        /// <summary>
        /// 选中表的变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listSelectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only one value is kept, as listSelectBox uses the default single selection.
            TableName = listSelectBox.Text;
        }
        #endregion

        /// <summary>
        /// Designer-wired handlers from here on have empty bodies and add nothing to the controls'
        /// own painting or clicks.
        /// </summary>
        private void cPanel9_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cLabel1_Click(object sender, EventArgs e)
        {

        }

        private void cPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cPanel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void listBoxTables_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cLabel4_Click(object sender, EventArgs e)
        {

        }

        private void cPanel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cPanel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cPanel11_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cLabel6_Click(object sender, EventArgs e)
        {

        }

        private void cPanel8_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cLabel5_Click(object sender, EventArgs e)
        {

        }

        private void cPanel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cPanel7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cLabel7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is the handler the designer attaches to listBoxServer's selection change; other
        /// methods read listBoxServer.Text when they run.
        /// </summary>
        private void listBoxServer_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        private void lblServiceName_Click(object sender, EventArgs e)
        {

        }

        private void cLabel3_Click(object sender, EventArgs e)
        {

        }

        private void cLabel2_Click(object sender, EventArgs e)
        {

        }

      
    }
}
