/*
 * Tests the windows opened from the tray menu against a SQL Server database named SampleShop,
 * which holds the tables Customer, OrderItem and Product. Each test rewrites the server list
 * through Ui and opens a form inside an AlertCloser. It then acts through Ui.Connect and Ui.Click
 * and checks the outcome through CommFunctions, BLL.Read, generated HTML files or the clipboard.
 * The shared XmlFiles collection and the disabled parallelism keep tests that rewrite the same
 * files from overlapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm;
using Entity;
using Entity.Enum;
using Xunit;

namespace SimpleDBToolVersionUp.Tests
{
    /// <summary>
    /// 托盘菜单打开的窗口，对 SQL Server 替身（sa/Passw0rd，SampleShop）
    /// </summary>
    [Collection("XmlFiles")]
    public class WindowTests
    {
        [Fact]
        public void AddConnSavesAnEntryTheServerListShowsAndSkipsAnEmptyIp()
        {
            // An empty root leaves no servers, so the entry saved below must be the only one.
            File.WriteAllText(Ui.ServerIp, "<root />");
            using (AlertCloser alerts = new AlertCloser())
            using (FrmAddConn frm = new FrmAddConn())
            {
                frm.Show();
                Ui.Get<TextBox>(frm, "txtIP").Text = "127.0.0.1";
                Ui.Get<TextBox>(frm, "txtUserName").Text = "sa";
                Ui.Get<TextBox>(frm, "txtPassWord").Text = "Passw0rd";
                Ui.Get<ComboBox>(frm, "comboxDBVersion").SelectedItem = "SqlServer";
                // The valid save and the second save with an empty IP each raise one alert, hence
                // two. Only the first is expected to be stored.
                Ui.Click(frm, "btnSave_Click");
                Ui.Get<TextBox>(frm, "txtIP").Text = "";
                Ui.Click(frm, "btnSave_Click");
                Assert.Equal(2, alerts.Count);
            }
            List<ServiceInfo> servers = CommFunctions.GetServiceIPs();
            Assert.Single(servers);
            Assert.Equal(new object[] { "127.0.0.1", "sa", "Passw0rd", DBVersion.SqlServer },
                new object[] { servers[0].ServicesIP, servers[0].UserName, servers[0].PassWord, servers[0].DBVersionInfo });
            // The test expects the save to stamp the entry with a non-empty DateTimeId.
            Assert.False(string.IsNullOrEmpty(servers[0].DateTimeId));

            using (FrmCreateWord frm = new FrmCreateWord())
            {
                frm.Show();
                ListBox list = Ui.Get<ListBox>(Ui.Get<CurrentServiceInfo>(frm, "uc"), "listBoxServer");
                // The server list shows IP, user and password joined by semicolons.
                Assert.Equal("127.0.0.1;sa;Passw0rd", list.Items[0]);
            }
        }

        [Fact]
        public void ServiceInfoListsDatabasesAndTablesAndAWrongPasswordIsNotConnected()
        {
            // Entry 0 has the wrong password and entry 1 the right one, so Connect's index picks
            // the case.
            Ui.WriteServers("wrong", "Passw0rd");
            using (new AlertCloser())
            using (FrmCreateWord frm = new FrmCreateWord())
            {
                // With the wrong password the test expects no DbType and an empty database list.
                CurrentServiceInfo uc = Ui.Connect(frm, 0, null);
                Assert.Null(uc.DbType);
                Assert.Equal(0, Ui.Get<ListBox>(uc, "listBoxDBS").Items.Count);

                // Reuses the same control; Connect's type reset makes the second server load its
                // databases.
                Ui.Connect(frm, 1, "SampleShop");
                Assert.Equal("SqlServer", uc.DbType);
                Assert.Equal("SampleShop", uc.DBName);
                Assert.Contains("Initial Catalog=SampleShop", uc.SelectConnStr);
                // ToArray is needed because ListBox.ObjectCollection is not generic and has no
                // ConvertAll.
                Assert.Equal(new[] { "Customer", "OrderItem", "Product" },
                    new List<object>(ToArray(uc.listBoxTables.Items)).ConvertAll(t => ((Table)t).TableName));

                // SqlServer2000 的连接串同样跟着选中的库
                Ui.Get<ComboBox>(uc, "comboBoxDBType").SelectedItem = "SqlServer2000";
                ListBox dbs = Ui.Get<ListBox>(uc, "listBoxDBS");
                // Selecting master first makes the switch to SampleShop a real change, so the
                // handler rebuilds the connection string under the new type.
                dbs.SelectedIndex = dbs.FindStringExact("master");
                dbs.SelectedIndex = dbs.FindStringExact("SampleShop");
                Assert.EndsWith("database=SampleShop", uc.SelectConnStr);
                Assert.Equal(3, uc.listBoxTables.Items.Count);
            }
        }

        [Fact]
        public void CodeWindowWithoutServerOrTypeAlertsInsteadOfFailing()
        {
            // No servers exist, so generating with only a type chosen must alert rather than
            // throw.
            File.WriteAllText(Ui.ServerIp, "<root />");
            using (AlertCloser alerts = new AlertCloser())
            using (FrmCreateCode frm = new FrmCreateCode(DBCodeRange.Model))
            {
                frm.Show();
                CurrentServiceInfo uc = Ui.Get<CurrentServiceInfo>(frm, "uc");
                Ui.Get<ComboBox>(uc, "comboBoxDBType").SelectedItem = "SqlServer";
                Ui.Click(frm, "btnGenerate_Click");
                // Two alerts are expected from one click, and DbType must stay unset.
                Assert.Equal(2, alerts.Count);
                Assert.Null(uc.DbType);
            }
        }

        /// <summary>
        /// Copies the non-generic collection into an array so it can be wrapped in a List.
        /// </summary>
        static object[] ToArray(ListBox.ObjectCollection items)
        {
            object[] list = new object[items.Count];
            items.CopyTo(list, 0);
            return list;
        }

        [Fact]
        public void CreateDBWindowCreatesADatabaseAndATableReadableThroughBLL()
        {
            // Eight hex digits from a new Guid give a name unlikely to clash with databases left
            // by earlier runs.
            string dbName = "Win" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Ui.WriteServers("Passw0rd");
            using (new AlertCloser())
            using (FrmCreateDB frm = new FrmCreateDB())
            {
                Ui.Connect(frm, 0, "master");
                int count = new BLL.Read(DataLayerTests.Master).ReadDB().Count;
                // An empty name must return false and leave the database count unchanged.
                Assert.False(frm.CreateDB(""));
                Assert.Equal(count, new BLL.Read(DataLayerTests.Master).ReadDB().Count);
                Ui.Get<TextBox>(frm, "txtDBName").Text = dbName;
                Ui.Click(frm, "btnCreateDB_Click");
                Assert.Contains(new BLL.Read(DataLayerTests.Master).ReadDB(), d => d.DBName == dbName);

                // Reconnects to the new database so the table is created inside it.
                Ui.Connect(frm, 0, dbName);
                Ui.Get<TextBox>(frm, "txtTableName").Text = "Member";
                DataGridView grid = Ui.Get<DataGridView>(frm, "dgvColumns");
                // Values follow the grid's column order. The Id row is expected back as the
                // identity primary key, and the Nick row with its length, nullability flag,
                // default and description.
                grid.Rows.Add("Id", "Int", "", "F", true, true, false, "", "编号");
                grid.Rows.Add("Nick", "NVarChar", "30", "T", false, false, true, "无名", "昵称");
                Ui.Click(frm, "btnCreateTable_Click");
            }
            // Read after the form is disposed, through a new connection to the created database.
            Table table = new BLL.Read(DataLayerTests.ConnTo(dbName)).ReadColumns(dbName, "Member");
            Assert.Equal(new[] { "Id" }, table.PrimaryName);
            Assert.True(table.ColumnsInfo[0].IsIDENTITY);
            Assert.Equal(new object[] { "Nick", "30", "T", "无名", "昵称" }, new object[] { table.ColumnsInfo[1].ColumnsName,
                table.ColumnsInfo[1].TypeLength, table.ColumnsInfo[1].IsNull, table.ColumnsInfo[1].DefaultValue, table.ColumnsInfo[1].Destion });
        }

        [Fact]
        public void CreateWordWritesAPagePerTableIntoHtmlPath()
        {
            Ui.WriteServers("Passw0rd");
            string html = Configurtion.HtmlPath;
            // Removing the output folder ensures the files read below come from this run.
            if (Directory.Exists(html))
            {
                Directory.Delete(html, true);
            }
            using (new AlertCloser())
            using (FrmCreateWord frm = new FrmCreateWord())
            {
                Ui.Connect(frm, 0, "SampleShop");
                // Called directly rather than through a button handler.
                frm.CreateDocument();
            }
            string customer = File.ReadAllText(Path.Combine(html, "Customer.html"));
            Assert.Contains("Email", customer);
            Assert.Contains("getdate()", customer);
            // The index page is expected to link to every table page, OrderItem among them.
            Assert.Contains("OrderItem.html", File.ReadAllText(Path.Combine(html, "index.html")));
        }

        /// <summary>
        /// 默认“单个表”只生成选中列表里点中的表；“单个库”生成选中列表里的全部表
        /// </summary>
        [Theory]
        [InlineData(DBCodeRange.Model, "Customer", "public class Customer", "public class Product")]
        [InlineData(DBCodeRange.StoredProcedures, null, "CREATE PROCEDURE [dbo].[Product_Add]", "[Customer_Add]")]
        [InlineData(DBCodeRange.DB, null, "strSql.Append(\"INSERT INTO [OrderItem] (\")", "[Customer]")]
        public void CreateCodePutsTheGeneratedTextOnTheClipboard(DBCodeRange scope, string singleTable, string expected, string alsoExpected)
        {
            Ui.WriteServers("Passw0rd");
            // Seeding the clipboard with a dash keeps text left from an earlier run from passing
            // the asserts.
            CommFunctions.SetTextToClipboard("-");
            using (new AlertCloser())
            using (FrmCreateCode frm = new FrmCreateCode(scope))
            {
                CurrentServiceInfo uc = Ui.Connect(frm, 0, "SampleShop");
                // Moves every table into the selected list before generating.
                Ui.Click(uc, "btnLtoRAll_Click");
                if (singleTable == null)
                {
                    // Single-database mode generates all tables in the selected list.
                    Ui.Get<RadioButton>(frm, "rbtnSingleDB").Checked = true;
                }
                else
                {
                    // Single-table mode generates only the highlighted table.
                    uc.listSelectBox.SelectedIndex = uc.listSelectBox.FindStringExact(singleTable);
                }
                Ui.Click(frm, "btnGenerate_Click");
            }
            string code = CommFunctions.GetTextFromClipboard();
            Assert.Contains(expected, code);
            // In whole-database runs the second table must also appear; in single-table runs it
            // must not.
            if (singleTable == null)
            {
                Assert.Contains(alsoExpected, code);
            }
            else
            {
                Assert.DoesNotContain(alsoExpected, code);
            }
        }
    }
}
