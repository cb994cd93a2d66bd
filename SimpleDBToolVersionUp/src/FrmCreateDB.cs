/*
 * Window that creates a new database or a table on the server chosen in the embedded
 * CurrentServiceInfo control. Both actions take the connection string from that control and hand
 * the work to BLL.Write. For a table, each filled grid row is first turned into a Column, and
 * checked primary-key columns are collected by name. The target database comes from the control's
 * selected database rather than from the text box. Each action shows a success or failure alert
 * and returns the same flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using bxyztSkin.CForm;
using Comm;
using Entity;

namespace SimpleDBToolVersionUp
{
    /// <summary>
    /// 建库建表
    /// </summary>
    public partial class FrmCreateDB : EnterForm
    {
        /// <summary>
        /// Created in the constructor and shared by both actions as the source of the connection
        /// string and the target database.
        /// </summary>
        CurrentServiceInfo uc = null;
        public FrmCreateDB()
        {
            InitializeComponent();
            uc = new CurrentServiceInfo();
            // 服务器、数据库的选择控件，放在窗体标题区域下面
            uc.Location = new System.Drawing.Point(10, 45);
            this.Controls.Add(uc);
            //列类型、是否为空的下拉项
            colColomnsType.Items.AddRange(CommFunctions.GetSqlDBType().ToArray());
            colIsNull.Items.AddRange(CommFunctions.GetDefault().ToArray());
        }

        /// <summary>
        /// 建库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateDB_Click(object sender, EventArgs e)
        {
            CreateDB(txtDBName.Text.Trim());
        }

        /// <summary>
        /// 建表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateTable_Click(object sender, EventArgs e)
        {
            //提交正在编辑的单元格
            dgvColumns.EndEdit();
            CreateTable(GetTable(txtTableName.Text.Trim()));
        }

        /// <summary>
        /// 新建数据库：连接为选择控件当前的连接串
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <returns>返回状态</returns>
        public bool CreateDB(string dbName)
        {
            ServiceInfo service = new ServiceInfo();
            service.DBName = dbName;
            // The ServiceInfo carries only DBName; the server and login come from SelectConnStr.
            bool b = new BLL.Write(uc.SelectConnStr).CreateDB(service);
            if (b)
            {
                FormBase.Alert("数据库" + dbName + "创建成功");
            }
            else
            {
                FormBase.Alert("数据库" + dbName + "创建失败");
            }
            return b;
        }

        /// <summary>
        /// 由列表格生成表信息：库为选择控件中选中的库，主键为勾选了主键的列
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <returns>表信息</returns>
        public Table GetTable(string tableName)
        {
            Table table = new Table();
            DataBase db = new DataBase();
            // The table goes into the database selected in uc, not the one typed in txtDBName, so
            // a database just created must be selected there before tables are made in it.
            db.DBName = uc.DBName;
            table.DataBaseInfo = db;
            table.TableName = tableName;
            table.PrimaryName = new List<string>();
            table.ColumnsInfo = new List<Column>();
            foreach (DataGridViewRow row in dgvColumns.Rows)
            {
                //新增行（未输入）不算
                if (row.IsNewRow)
                {
                    continue;
                }
                Column column = new Column();
                column.TableName = tableName;
                // Convert.ToString turns an empty cell's null into an empty string, so Trim does
                // not throw here.
                column.ColumnsName = Convert.ToString(row.Cells[colColumnsName.Index].Value).Trim();
                column.ColomnsType = (SqlDbType)Enum.Parse(typeof(SqlDbType), Convert.ToString(row.Cells[colColomnsType.Index].Value));
                column.TypeLength = Convert.ToString(row.Cells[colTypeLength.Index].Value).Trim();
                column.IsNull = Convert.ToString(row.Cells[colIsNull.Index].Value);
                // Convert.ToBoolean of a check cell that was never touched, and so holds null,
                // gives false.
                column.IsPRIMARY = Convert.ToBoolean(row.Cells[colIsPRIMARY.Index].Value);
                column.IsIDENTITY = Convert.ToBoolean(row.Cells[colIsIDENTITY.Index].Value);
                column.IsChinese = Convert.ToBoolean(row.Cells[colIsChinese.Index].Value);
                column.DefaultValue = Convert.ToString(row.Cells[colDefaultValue.Index].Value);
                column.Destion = Convert.ToString(row.Cells[colDestion.Index].Value);
                // PrimaryName keeps grid order, so with rows Id and Code both ticked the key lists
                // Id and then Code.
                if (column.IsPRIMARY)
                {
                    table.PrimaryName.Add(column.ColumnsName);
                }
                table.ColumnsInfo.Add(column);
            }
            return table;
        }

        /// <summary>
        /// 新建表格：连接为选择控件当前的连接串
        /// </summary>
        /// <param name="table">表格信息</param>
        /// <returns>返回状态</returns>
        public bool CreateTable(Table table)
        {
            bool b = new BLL.Write(uc.SelectConnStr).CreateTable(table);
            if (b)
            {
                FormBase.Alert("表" + table.TableName + "创建成功");
            }
            else
            {
                FormBase.Alert("表" + table.TableName + "创建失败");
            }
            return b;
        }
    }
}
