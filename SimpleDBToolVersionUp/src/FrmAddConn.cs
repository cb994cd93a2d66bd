/*
 * Dialog that appends a server connection entry to ServerIp.xml in the application folder. The
 * constructor fills the version list from the DBVersion enum. The save button passes the trimmed
 * IP and user name, the untrimmed password and the chosen version name to SaveConn, which checks
 * them and writes one node.
 */
using System;
using System.Collections.Specialized;
using bxyztSkin.CForm;
using Entity.Enum;
using XMLHelper;

namespace SimpleDBToolVersionUp
{
    /// <summary>
    /// 配置连接：添加服务器配置串到ServerIp.xml
    /// </summary>
    public partial class FrmAddConn : EnterForm
    {
        public FrmAddConn()
        {
            InitializeComponent();
            //数据库版本
            comboxDBVersion.Items.AddRange(Enum.GetNames(typeof(DBVersion)));
            // Selecting the first name up front keeps the combo's Text a DBVersion name, since the
            // DropDownList style allows no typing.
            comboxDBVersion.SelectedIndex = 0;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveConn(txtIP.Text.Trim(), txtUserName.Text.Trim(), txtPassWord.Text, comboxDBVersion.Text);
        }

        /// <summary>
        /// 保存配置串：在ServerIp.xml的root下添加一个ServiceIp节点（属性ServicesIP、UserName、PassWord、Dbversion，内容为时间戳）
        /// </summary>
        /// <param name="ip">服务器IP</param>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <param name="dbVersion">数据库版本（DBVersion的名称）</param>
        /// <returns>是否保存</returns>
        public bool SaveConn(string ip, string userName, string passWord, string dbVersion)
        {
            // The password may be empty; only IP and user name are required, and nothing is
            // written when either is missing.
            if (string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(userName))
            {
                FormBase.Alert("服务器IP和用户名不能为空");
                return false;
            }
            //文件地址，与CommFunctions.GetServiceIPs读取的相同
            string filePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"ServerIp.xml";
            XMLHelperBate xmlHelper = new XMLHelperBate(filePath);
            NameValueCollection param = new NameValueCollection();
            param.Add("ServicesIP", ip);
            param.Add("UserName", userName);
            param.Add("PassWord", passWord);
            param.Add("Dbversion", dbVersion);
            //时间戳作为DateTimeId
            xmlHelper.AddNodeAttribute("root", "ServiceIp", DateTime.Now.ToString("yyyyMMddHHmmssfff"), param);
            xmlHelper.XMLClose();
            FormBase.Alert("配置串保存成功");
            return true;
        }
    }
}
