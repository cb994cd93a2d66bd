/*
 * Builds a code-generation dialog for one layer, chosen by the constructor argument, and turns the
 * user's choices into a single text result placed on the clipboard. The constructor adds a
 * CurrentServiceInfo control (uc), which supplies the database type, connection string, database
 * name and table selection. The constructor also shows or hides the parameter panels for the
 * chosen layer. On generate, the click handler reads the scope radio buttons and builds an IRead
 * reader, which only works for SqlServer. It copies the naming templates into the reader and calls
 * one Write method for the layer. The text boxes keep placeholder templates (*N*, *T*, *F*),
 * cleared on hover or click and restored on leave.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm;
using ICreate;
using Entity.Enum;
using bxyztSkin.CForm;
using SqlServer;

namespace SimpleDBToolVersionUp
{
    public partial class FrmCreateCode : EnterForm
    {
        /// <summary>
        /// Replaced on every generate click that passes the database-type check; it stays null
        /// until then.
        /// </summary>
        IRead read = null;
        /// <summary>
        /// Created in the constructor and read again on each generate click, so the table and
        /// connection chosen at click time are the ones used.
        /// </summary>
        CurrentServiceInfo uc = null;
        /// <summary>
        /// InitializeComponent must run first: uc is added to Controls and the panels are toggled
        /// only after the designer has created them.
        /// </summary>
        public FrmCreateCode(DBCodeRange funcCode)
        {
            InitializeComponent();
            uc = new CurrentServiceInfo();
            uc.Location = new System.Drawing.Point(10, 45);
            this.Controls.Add(uc);
            // Assigned before the switch, because the switch reads the property rather than the
            // parameter.
            FuncCodeType = funcCode;

            switch (FuncCodeType)
            {
                case DBCodeRange.DB:
                    panelDB.Visible = true;
                    panelParam.Visible = true;
                    this.lblText.Text = lblText.Text + "——>DB层代码";
                    // Setting the index raises SelectedIndexChanged, which fills lblDBDesc and
                    // FuncDBType from the first item. Only the DB scope does this, because only
                    // the DB scope shows panelDB.
                    comboxDBType.SelectedIndex = 0;
                    break;
                case DBCodeRange.BLL:
                    panelDB.Visible = false;
                    this.lblText.Text = lblText.Text + "——>BLL层代码";
                    break;
                case DBCodeRange.Model:
                    panelDB.Visible = false;
                    this.lblText.Text = lblText.Text + "——>Model层代码";
                    break;
                case DBCodeRange.StoredProcedures:
                    // Hides both panels, so the naming boxes can't be edited here. Their
                    // placeholder text is still passed to the reader on generate.
                    panelParam.Visible = false;
                    panelDB.Visible = false;
                    this.lblText.Text = lblText.Text + "——>存储过程代码";
                    break;
                // Any other value leaves the designer defaults: panelDB hidden and panelParam
                // visible.
                default:
                    break;
            }
        }
        public DBCodeRange FuncCodeType { get; set; }
        private DBFuntionType funcDbType;
        public DBFuntionType FuncDBType
        {
            get { return funcDbType; }
            set { funcDbType = value; }
        }
        private CreateRange funcParam;
        public CreateRange FuncParam
        {
            get { return funcParam; }
            set { funcParam = value; }
        }
        /// <summary>
        /// Runs these steps in order: read the scope, pick the reader, copy the naming fields,
        /// resolve the table list, call the layer's Write method, then copy the result to the
        /// clipboard. Either alert path returns before anything is copied.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            string code = "";
            // Trim removes the leading spaces of an untouched placeholder, so "    *N*" reaches
            // the reader as "*N*". The class and function names below are handled the same way.
            string nameSpace = txtNameSpace.Text.Trim();

            // The checks run in sequence, so the last checked button wins. If the "无" button is
            // selected, FuncParam stays CreateRange.None.
            FuncParam = CreateRange.None;
            if (rbtnSingleDB.Checked)
                FuncParam = CreateRange.SingleDB;
            if (rbtnSingleTable.Checked)
                FuncParam = CreateRange.SingleTable;
            if (rBtnJoinTable.Checked)
                FuncParam = CreateRange.JoinTable;
            // Only "SqlServer" creates a reader. With no type chosen, or another type, nothing is
            // generated.
            switch (uc.DbType)
            {
                case "SqlServer":
                    read = new SqlServer.Read();
                    break;
                case "":
                default:
                    FormBase.Alert("没有选择数据库类型");
                    return;
            }
            // Set only after the type check, since read is assigned only in the SqlServer branch.
            read.NameSpace = nameSpace;
            read.ClassName = txtClassName.Text.Trim();
            read.FuncName = txtFuncName.Text.Trim();
            read.ConnStr = uc.SelectConnStr;
            // In single-table scope, uc.SelectTables is overwritten with a one-element list built
            // from uc.TableName. The other scopes pass whatever uc.SelectTables already holds.
            if (rbtnSingleTable.Checked)
            {
                if (string.IsNullOrEmpty(uc.TableName))
                {
                    FormBase.Alert("没有选择表");
                    return;
                }

                List<string> li = new List<string>();
                li.Add(uc.TableName);
                uc.SelectTables = li;
            }

            switch (FuncCodeType)
            {
                case DBCodeRange.DB:
                    // Maps the combo text to FuncDBType again instead of relying on the
                    // SelectedIndexChanged handler. If the text matches no item, FuncDBType keeps
                    // its earlier value.
                    switch (comboxDBType.Text)
                    {
                        case "普通SQL":
                            FuncDBType = DBFuntionType.CommSqlStatement;
                            break;
                        case "普通Param":
                            FuncDBType = DBFuntionType.CommSqlParam;
                            break;
                        case "普通Proc":
                            FuncDBType = DBFuntionType.CommSqlProcedures;
                            break;
                        case "企业库SQL":
                            FuncDBType = DBFuntionType.BusSqlStatement;
                            break;
                        case "企业库Param":
                            FuncDBType = DBFuntionType.BusSqlParam;
                            break;
                        case "企业库Proc":
                            FuncDBType = DBFuntionType.BusSqlProcedures;
                            break;
                        default:
                            break;
                    }
                    code = read.WriteDAL(uc.DBName, uc.SelectTables, FuncDBType);
                    break;
                case DBCodeRange.BLL:
                    // For BLL an empty string is placed on the clipboard, and the success alert
                    // still shows.
                    code = "";
                    break;
                case DBCodeRange.Model:
                    code = read.WriteModel(uc.DBName, uc.SelectTables);
                    break;
                case DBCodeRange.StoredProcedures:
                    code = read.WriteProcedute(uc.DBName, uc.SelectTables);
                    break;
                default:
                    break;
            }
            // Reached by every layer, including the default case, where code is still "".
            CommFunctions.SetTextToClipboard(code);
            CommFunctions.GetTextFromClipboard();
            FormBase.Alert("生成的代码已经复制到剪切板中");
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Maps each of the six combo items to a description and a FuncDBType. btnGenerate_Click
        /// and the designer's Items list use the same strings, so renaming an item means changing
        /// all three places.
        /// </summary>
        private void comboxDBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboxDBType.Text)
            {
                case "普通SQL":
                    lblDBDesc.Text = "ADO sql语句拼接";
                    FuncDBType = DBFuntionType.CommSqlStatement;
                    break;
                case "普通Param":
                    lblDBDesc.Text = "ADO sqlparameter方式";
                    FuncDBType = DBFuntionType.CommSqlParam;
                    break;
                case "普通Proc":
                    lblDBDesc.Text = "ADO sql存储过程";
                    FuncDBType = DBFuntionType.CommSqlProcedures;
                    break;
                case "企业库SQL":
                    lblDBDesc.Text = "企业库 sql语句拼接";
                    FuncDBType = DBFuntionType.BusSqlStatement;
                    break;
                case "企业库Param":
                    lblDBDesc.Text = "企业库 sqlparameter方式";
                    FuncDBType = DBFuntionType.BusSqlParam;
                    break;
                case "企业库Proc":
                    lblDBDesc.Text = "企业库 sql存储过程";
                    FuncDBType = DBFuntionType.BusSqlProcedures;
                    break;
                default:
                    break;
            }
        }
        #region 命名验证
        /// <summary>
        /// Restores the placeholder when the box is empty or holds only the marker with spaces. For
        /// example, " *N* " loses its spaces to become "*N*" and is reset to "    *N*". A box of
        /// only spaces becomes "" after Replace, matches neither test, and is kept.
        /// </summary>
        private void txtNameSpace_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNameSpace.Text) || txtNameSpace.Text.Replace(" ", "") == "*N*")
                txtNameSpace.Text = "    *N*";
        }

        /// <summary>
        /// The same rule as the namespace box, using the *T* marker.
        /// </summary>
        private void txtClassName_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtClassName.Text) || txtClassName.Text.Replace(" ", "") == "*T*")
                txtClassName.Text = "    *T*";
        }

        /// <summary>
        /// Clears only an empty or placeholder box, so typed text survives hovering. Focus moves
        /// the caret there so typing can start without a click.
        /// </summary>
        private void txtNameSpace_MouseEnter(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNameSpace.Text) || txtNameSpace.Text.Replace(" ", "") == "*N*")
            {
                txtNameSpace.Clear();
                txtNameSpace.Focus();
            }
        }

        /// <summary>
        /// Same as the namespace handler, for the *T* marker.
        /// </summary>
        private void txtClassName_MouseEnter(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtClassName.Text) || txtClassName.Text.Replace(" ", "") == "*T*")
            {
                txtClassName.Clear();
                txtClassName.Focus();
            }
        }
        /// <summary>
        /// A click does what hovering does: only the placeholder is cleared, so a name can be typed
        /// and text the user typed survives.
        /// </summary>
        private void txtNameSpace_MouseClick(object sender, MouseEventArgs e)
        {
            txtNameSpace_MouseEnter(sender, e);
        }

        private void txtClassName_MouseClick(object sender, MouseEventArgs e)
        {
            txtClassName_MouseEnter(sender, e);
        }

        /// <summary>
        /// Same restore rule, for the method-name template *F*.
        /// </summary>
        private void txtFuncName_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFuncName.Text) || txtFuncName.Text.Replace(" ", "") == "*F*")
                txtFuncName.Text = "    *F*";
        }

        private void txtFuncName_MouseClick(object sender, MouseEventArgs e)
        {
            txtFuncName_MouseEnter(sender, e);
        }

        /// <summary>
        /// Clears the *F* placeholder on hover, following the same rule as the other two boxes.
        /// </summary>
        private void txtFuncName_MouseEnter(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFuncName.Text) || txtFuncName.Text.Replace(" ", "") == "*F*")
            {
                txtFuncName.Clear();
                txtFuncName.Focus();
            }
        }
        #endregion

    }
}
