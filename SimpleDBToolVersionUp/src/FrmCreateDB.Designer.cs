namespace SimpleDBToolVersionUp
{
    partial class FrmCreateDB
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
            this.cLabel1 = new bxyztSkin.CControls.CLabel();
            this.txtDBName = new bxyztSkin.CControls.CTextBox();
            this.btnCreateDB = new bxyztSkin.CControls.CButton();
            this.cPanel2 = new bxyztSkin.CControls.CPanel(this.components);
            this.cLabel2 = new bxyztSkin.CControls.CLabel();
            this.txtTableName = new bxyztSkin.CControls.CTextBox();
            this.btnCreateTable = new bxyztSkin.CControls.CButton();
            this.cLabel3 = new bxyztSkin.CControls.CLabel();
            this.dgvColumns = new System.Windows.Forms.DataGridView();
            this.colColumnsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColomnsType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTypeLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsNull = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colIsPRIMARY = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIsIDENTITY = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIsChinese = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel9.SuspendLayout();
            this.cPanel1.SuspendLayout();
            this.cPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(0, 694);
            this.panel10.Size = new System.Drawing.Size(980, 26);
            // 
            // cPanel1
            // 
            this.cPanel1.BackColor = System.Drawing.Color.Transparent;
            this.cPanel1.Controls.Add(this.cLabel1);
            this.cPanel1.Controls.Add(this.txtDBName);
            this.cPanel1.Controls.Add(this.btnCreateDB);
            this.cPanel1.Location = new System.Drawing.Point(540, 45);
            this.cPanel1.Name = "cPanel1";
            this.cPanel1.Size = new System.Drawing.Size(420, 50);
            this.cPanel1.TabIndex = 0;
            // 
            // cLabel1
            // 
            this.cLabel1.AutoSize = true;
            this.cLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLabel1.Location = new System.Drawing.Point(10, 19);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new System.Drawing.Size(65, 12);
            this.cLabel1.TabIndex = 0;
            this.cLabel1.Text = "数据库名：";
            // 
            // txtDBName
            // 
            this.txtDBName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDBName.Location = new System.Drawing.Point(81, 15);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new System.Drawing.Size(200, 21);
            this.txtDBName.TabIndex = 1;
            // 
            // btnCreateDB
            // 
            this.btnCreateDB.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateDB.Caption = "建库";
            this.btnCreateDB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCreateDB.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnCreateDB.Location = new System.Drawing.Point(300, 10);
            this.btnCreateDB.Name = "btnCreateDB";
            this.btnCreateDB.Size = new System.Drawing.Size(78, 30);
            this.btnCreateDB.TabIndex = 2;
            this.btnCreateDB.ToolTip = null;
            this.btnCreateDB.Click += new System.EventHandler(this.btnCreateDB_Click);
            // 
            // cPanel2
            // 
            this.cPanel2.BackColor = System.Drawing.Color.Transparent;
            this.cPanel2.Controls.Add(this.cLabel2);
            this.cPanel2.Controls.Add(this.txtTableName);
            this.cPanel2.Controls.Add(this.btnCreateTable);
            this.cPanel2.Location = new System.Drawing.Point(540, 105);
            this.cPanel2.Name = "cPanel2";
            this.cPanel2.Size = new System.Drawing.Size(420, 50);
            this.cPanel2.TabIndex = 1;
            // 
            // cLabel2
            // 
            this.cLabel2.AutoSize = true;
            this.cLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLabel2.Location = new System.Drawing.Point(10, 19);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(41, 12);
            this.cLabel2.TabIndex = 0;
            this.cLabel2.Text = "表名：";
            // 
            // txtTableName
            // 
            this.txtTableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTableName.Location = new System.Drawing.Point(81, 15);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(200, 21);
            this.txtTableName.TabIndex = 1;
            // 
            // btnCreateTable
            // 
            this.btnCreateTable.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateTable.Caption = "建表";
            this.btnCreateTable.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCreateTable.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.btnCreateTable.Location = new System.Drawing.Point(300, 10);
            this.btnCreateTable.Name = "btnCreateTable";
            this.btnCreateTable.Size = new System.Drawing.Size(78, 30);
            this.btnCreateTable.TabIndex = 2;
            this.btnCreateTable.ToolTip = null;
            this.btnCreateTable.Click += new System.EventHandler(this.btnCreateTable_Click);
            // 
            // cLabel3
            // 
            this.cLabel3.AutoSize = true;
            this.cLabel3.BackColor = System.Drawing.Color.Transparent;
            this.cLabel3.Location = new System.Drawing.Point(10, 486);
            this.cLabel3.Name = "cLabel3";
            this.cLabel3.Size = new System.Drawing.Size(53, 12);
            this.cLabel3.TabIndex = 2;
            this.cLabel3.Text = "表的列：";
            // 
            // dgvColumns
            // 
            this.dgvColumns.BackgroundColor = System.Drawing.Color.White;
            this.dgvColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colColumnsName,
            this.colColomnsType,
            this.colTypeLength,
            this.colIsNull,
            this.colIsPRIMARY,
            this.colIsIDENTITY,
            this.colIsChinese,
            this.colDefaultValue,
            this.colDestion});
            this.dgvColumns.Location = new System.Drawing.Point(10, 504);
            this.dgvColumns.Name = "dgvColumns";
            this.dgvColumns.RowTemplate.Height = 23;
            this.dgvColumns.Size = new System.Drawing.Size(960, 184);
            this.dgvColumns.TabIndex = 3;
            // 
            // colColumnsName
            // 
            this.colColumnsName.HeaderText = "列名";
            this.colColumnsName.Name = "colColumnsName";
            this.colColumnsName.Width = 140;
            // 
            // colColomnsType
            // 
            this.colColomnsType.HeaderText = "类型";
            this.colColomnsType.Name = "colColomnsType";
            this.colColomnsType.Width = 120;
            // 
            // colTypeLength
            // 
            this.colTypeLength.HeaderText = "长度";
            this.colTypeLength.Name = "colTypeLength";
            this.colTypeLength.Width = 60;
            // 
            // colIsNull
            // 
            this.colIsNull.HeaderText = "允许空";
            this.colIsNull.Name = "colIsNull";
            this.colIsNull.Width = 60;
            // 
            // colIsPRIMARY
            // 
            this.colIsPRIMARY.HeaderText = "主键";
            this.colIsPRIMARY.Name = "colIsPRIMARY";
            this.colIsPRIMARY.Width = 50;
            // 
            // colIsIDENTITY
            // 
            this.colIsIDENTITY.HeaderText = "自增";
            this.colIsIDENTITY.Name = "colIsIDENTITY";
            this.colIsIDENTITY.Width = 50;
            // 
            // colIsChinese
            // 
            this.colIsChinese.HeaderText = "中文";
            this.colIsChinese.Name = "colIsChinese";
            this.colIsChinese.Width = 50;
            // 
            // colDefaultValue
            // 
            this.colDefaultValue.HeaderText = "默认值";
            this.colDefaultValue.Name = "colDefaultValue";
            this.colDefaultValue.Width = 120;
            // 
            // colDestion
            // 
            this.colDestion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDestion.HeaderText = "描述";
            this.colDestion.Name = "colDestion";
            // 
            // FrmCreateDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 720);
            this.Controls.Add(this.dgvColumns);
            this.Controls.Add(this.cLabel3);
            this.Controls.Add(this.cPanel2);
            this.Controls.Add(this.cPanel1);
            this.Name = "FrmCreateDB";
            this.Text = "建库建表";
            this.Controls.SetChildIndex(this.cPanel1, 0);
            this.Controls.SetChildIndex(this.cPanel2, 0);
            this.Controls.SetChildIndex(this.cLabel3, 0);
            this.Controls.SetChildIndex(this.dgvColumns, 0);
            this.Controls.SetChildIndex(this.panel10, 0);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.cPanel1.ResumeLayout(false);
            this.cPanel1.PerformLayout();
            this.cPanel2.ResumeLayout(false);
            this.cPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private bxyztSkin.CControls.CPanel cPanel1;
        private bxyztSkin.CControls.CLabel cLabel1;
        private bxyztSkin.CControls.CTextBox txtDBName;
        private bxyztSkin.CControls.CButton btnCreateDB;
        private bxyztSkin.CControls.CPanel cPanel2;
        private bxyztSkin.CControls.CLabel cLabel2;
        private bxyztSkin.CControls.CTextBox txtTableName;
        private bxyztSkin.CControls.CButton btnCreateTable;
        private bxyztSkin.CControls.CLabel cLabel3;
        private System.Windows.Forms.DataGridView dgvColumns;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColumnsName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colColomnsType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypeLength;
        private System.Windows.Forms.DataGridViewComboBoxColumn colIsNull;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsPRIMARY;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsIDENTITY;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsChinese;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDefaultValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDestion;
    }
}
