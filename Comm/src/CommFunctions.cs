/*
 * Static helpers for a Windows Forms tool: GetServiceIPs turns each ServiceIp element of
 * ServerIp.xml into a ServiceInfo, GetSqlDBType and GetDefault build fixed option lists fresh on
 * every call, and the last two methods read and write Unicode text on the Windows clipboard. The
 * methods share no state and need no call order, but the clipboard calls go through the Windows
 * Forms Clipboard, which must be used from a single-threaded apartment thread.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using XMLHelper;
using System.Data.SqlClient;
using Entity;
using Entity.Enum;
using Comm;
using System.Windows.Forms;
using System.Data;
namespace Comm
{
    public abstract class CommFunctions
    {
        /// <summary>
        /// 文件服务地址 
        /// </summary>
        /// <returns></returns>
        public static List<ServiceInfo> GetServiceIPs()
        {
            List<ServiceInfo> entity = new List<ServiceInfo>();
            //文件地址
            string FilePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"ServerIp.xml";
            XMLHelperBate XMLHelper = new XMLHelperBate(FilePath);
            XmlNodeList node = XMLHelper.SelectNodes("root//ServiceIp");
            // A file with no matching nodes gives an empty list, not null.
            foreach (XmlNode xml in node)
            {
                ServiceInfo service = new ServiceInfo();
                // PassWord, ServicesIP, UserName and Dbversion must all be present on every node:
                // a missing attribute makes the indexer return null, the .Value read throws, and
                // no list is returned.
                service.PassWord = xml.Attributes["PassWord"].Value;
                service.ServicesIP = xml.Attributes["ServicesIP"].Value;
                service.UserName = xml.Attributes["UserName"].Value;
                // DateTimeId comes from the element's text content rather than from an attribute.
                service.DateTimeId = xml.InnerText;
                // Parsing ignores case; a value naming no DBVersion member throws
                // ArgumentException and aborts the whole read, while DBVer keeps the attribute
                // text exactly as written.
                service.DBVersionInfo = (DBVersion)Enum.Parse(typeof(DBVersion), xml.Attributes["Dbversion"].Value, true);
                service.DBVer = xml.Attributes["Dbversion"].Value;
                entity.Add(service);
            }
            return entity;
        }
        public static List<string> GetSqlDBType()
        {
            List<string> typeList = new List<string>();

            // The 28 names are spelled as SqlDbType.ToString() gives them and come back in the
            // fixed order below, not alphabetically or by enum value.
            typeList.Add(SqlDbType.Char.ToString());
            typeList.Add(SqlDbType.BigInt.ToString());
            typeList.Add(SqlDbType.Float.ToString());
            typeList.Add(SqlDbType.Int.ToString());
            typeList.Add(SqlDbType.TinyInt.ToString());
            typeList.Add(SqlDbType.Money.ToString());
            typeList.Add(SqlDbType.Real.ToString());
            typeList.Add(SqlDbType.SmallInt.ToString());
            typeList.Add(SqlDbType.SmallMoney.ToString());

            typeList.Add(SqlDbType.VarBinary.ToString());
            typeList.Add(SqlDbType.Binary.ToString());
            typeList.Add(SqlDbType.Decimal.ToString());
            typeList.Add(SqlDbType.Bit.ToString());
            typeList.Add(SqlDbType.UniqueIdentifier.ToString());

            typeList.Add(SqlDbType.Xml.ToString());
            typeList.Add(SqlDbType.Image.ToString());
            typeList.Add(SqlDbType.Timestamp.ToString());

            typeList.Add(SqlDbType.Date.ToString());
            typeList.Add(SqlDbType.DateTime.ToString());
            typeList.Add(SqlDbType.DateTime2.ToString());
            typeList.Add(SqlDbType.DateTimeOffset.ToString());
            typeList.Add(SqlDbType.Time.ToString());
            typeList.Add(SqlDbType.SmallDateTime.ToString());

            typeList.Add(SqlDbType.NChar.ToString());
            typeList.Add(SqlDbType.NText.ToString());
            typeList.Add(SqlDbType.NVarChar.ToString());
            typeList.Add(SqlDbType.VarChar.ToString());
            typeList.Add(SqlDbType.Text.ToString());

            return typeList;
        }
        public static List<string> GetDefault()
        {
            List<string> typelist = new List<string>();
            // Two flag values, "F" before "T", in a new list each call, so callers may change it
            // without affecting the next caller.
            typelist.Add("F");
            typelist.Add("T");
            return typelist;
        }
        public static string GetTextFromClipboard()
        {

            IDataObject iData = Clipboard.GetDataObject();

            // Returns null, not an empty string, when the clipboard holds no Unicode text.
            if (iData.GetDataPresent(DataFormats.UnicodeText))
            {

                return (string)iData.GetData(DataFormats.UnicodeText);
            }
            else
            {
                return null;
            }
        }
        public static bool SetTextToClipboard(string strText)
        {
            // Null or empty text returns false and leaves the clipboard as it was.
            if (strText != null && strText.Length > 0)
            {
                DataObject dataObj = new DataObject();
                // autoConvert true lets readers ask for the text in other compatible text formats.
                dataObj.SetData(DataFormats.UnicodeText, true, strText);
                // copy true keeps the text on the clipboard after this application exits.
                Clipboard.SetDataObject(dataObj, true);
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
