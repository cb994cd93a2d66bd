namespace SimpleDBToolVersionUp
{
    partial class CurrentServiceInfo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private bxyztSkin.CControls.CLabel cLabel1;
        private bxyztSkin.CControls.CPanel cPanel1;
        private bxyztSkin.CControls.CPanel cPanel2;
        private System.Windows.Forms.ListBox listBoxServer;
        private bxyztSkin.CControls.CButton btnAddServer;
        private bxyztSkin.CControls.CButton btnRefash;
        private bxyztSkin.CControls.CPanel cPanel3;
        private bxyztSkin.CControls.CPanel cPanel4;
        private bxyztSkin.CControls.CLabel cLabel2;
        private bxyztSkin.CControls.CLabel cLabel3;
        private System.Windows.Forms.Label lblServiceName;
        private bxyztSkin.CControls.CLabel cLabel4;
        private bxyztSkin.CControls.CCombox comboBoxDBType;
        private bxyztSkin.CControls.CPanel cPanel5;
        private bxyztSkin.CControls.CPanel cPanel6;
        private bxyztSkin.CControls.CLabel cLabel7;
        private bxyztSkin.CControls.CPanel cPanel7;
        private System.Windows.Forms.ListBox listBoxDBS;
        private bxyztSkin.CControls.CPanel cPanel10;
        private bxyztSkin.CControls.CPanel cPanel11;
        private bxyztSkin.CControls.CLabel cLabel6;
        private bxyztSkin.CControls.CPanel cPanel8;
        private bxyztSkin.CControls.CPanel cPanel9;
        private bxyztSkin.CControls.CLabel cLabel5;
        public System.Windows.Forms.ListBox listBoxTables;
        public System.Windows.Forms.ListBox listSelectBox;
        private bxyztSkin.CControls.CButton btnLtoRAll;
        private bxyztSkin.CControls.CButton btnRtoTAll;
        private bxyztSkin.CControls.CButton btnRtoLOne;
        private bxyztSkin.CControls.CButton btnLtoROne;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurrentServiceInfo));
            this.cLabel1 = new bxyztSkin.CControls.CLabel();
            this.cPanel1 = new bxyztSkin.CControls.CPanel(this.components);
            this.cPanel2 = new bxyztSkin.CControls.CPanel(this.components);
            this.btnAddServer = new bxyztSkin.CControls.CButton();
            this.btnRefash = new bxyztSkin.CControls.CButton();
            this.listBoxServer = new System.Windows.Forms.ListBox();
            this.cPanel3 = new bxyztSkin.CControls.CPanel(this.components);
            this.cPanel4 = new bxyztSkin.CControls.CPanel(this.components);
            this.comboBoxDBType = new bxyztSkin.CControls.CCombox();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.cLabel4 = new bxyztSkin.CControls.CLabel();
            this.cLabel3 = new bxyztSkin.CControls.CLabel();
            this.cLabel2 = new bxyztSkin.CControls.CLabel();
            this.cPanel5 = new bxyztSkin.CControls.CPanel(this.components);
            this.btnRtoTAll = new bxyztSkin.CControls.CButton();
            this.btnRtoLOne = new bxyztSkin.CControls.CButton();
            this.btnLtoROne = new bxyztSkin.CControls.CButton();
            this.btnLtoRAll = new bxyztSkin.CControls.CButton();
            this.cPanel10 = new bxyztSkin.CControls.CPanel(this.components);
            this.cPanel11 = new bxyztSkin.CControls.CPanel(this.components);
            this.listSelectBox = new System.Windows.Forms.ListBox();
            this.cLabel6 = new bxyztSkin.CControls.CLabel();
            this.cPanel8 = new bxyztSkin.CControls.CPanel(this.components);
            this.cPanel9 = new bxyztSkin.CControls.CPanel(this.components);
            this.listBoxTables = new System.Windows.Forms.ListBox();
            this.cLabel5 = new bxyztSkin.CControls.CLabel();
            this.cPanel6 = new bxyztSkin.CControls.CPanel(this.components);
            this.cPanel7 = new bxyztSkin.CControls.CPanel(this.components);
            this.listBoxDBS = new System.Windows.Forms.ListBox();
            this.cLabel7 = new bxyztSkin.CControls.CLabel();
            this.cPanel1.SuspendLayout();
            this.cPanel2.SuspendLayout();
            this.cPanel3.SuspendLayout();
            this.cPanel4.SuspendLayout();
            this.cPanel5.SuspendLayout();
            this.cPanel10.SuspendLayout();
            this.cPanel11.SuspendLayout();
            this.cPanel8.SuspendLayout();
            this.cPanel9.SuspendLayout();
            this.cPanel6.SuspendLayout();
            this.cPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // cLabel1
            // 
            this.cLabel1.AutoSize = true;
            this.cLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLabel1.Location = new System.Drawing.Point(3, 5);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new System.Drawing.Size(89, 12);
            this.cLabel1.TabIndex = 78;
            this.cLabel1.Text = "服务器列表信息";
            this.cLabel1.Click += new System.EventHandler(this.cLabel1_Click);
            // 
            // cPanel1
            // 
            this.cPanel1.BackColor = System.Drawing.Color.Transparent;
            this.cPanel1.Controls.Add(this.cPanel2);
            this.cPanel1.Controls.Add(this.cLabel1);
            this.cPanel1.Location = new System.Drawing.Point(3, 2);
            this.cPanel1.Name = "cPanel1";
            this.cPanel1.Size = new System.Drawing.Size(508, 119);
            this.cPanel1.TabIndex = 79;
            this.cPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel1_Paint);
            // 
            // cPanel2
            // 
            this.cPanel2.BackColor = System.Drawing.Color.Transparent;
            this.cPanel2.Controls.Add(this.btnAddServer);
            this.cPanel2.Controls.Add(this.btnRefash);
            this.cPanel2.Controls.Add(this.listBoxServer);
            this.cPanel2.Location = new System.Drawing.Point(4, 21);
            this.cPanel2.Name = "cPanel2";
            this.cPanel2.Size = new System.Drawing.Size(498, 95);
            this.cPanel2.TabIndex = 79;
            this.cPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel2_Paint);
            // 
            // btnAddServer
            // 
            this.btnAddServer.BackColor = System.Drawing.Color.Transparent;
            this.btnAddServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddServer.BackgroundImage")));
            this.btnAddServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddServer.Caption = "";
            this.btnAddServer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddServer.Location = new System.Drawing.Point(313, 51);
            this.btnAddServer.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnAddServer.MouseDownImage")));
            this.btnAddServer.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnAddServer.MouseMoveImage")));
            this.btnAddServer.Name = "btnAddServer";
            this.btnAddServer.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnAddServer.NormalImage")));
            this.btnAddServer.Size = new System.Drawing.Size(78, 30);
            this.btnAddServer.TabIndex = 6;
            this.btnAddServer.ToolTip = null;
            this.btnAddServer.Click += new System.EventHandler(this.btnAddServer_Click);
            // 
            // btnRefash
            // 
            this.btnRefash.BackColor = System.Drawing.Color.Transparent;
            this.btnRefash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefash.BackgroundImage")));
            this.btnRefash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefash.Caption = "";
            this.btnRefash.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefash.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefash.Location = new System.Drawing.Point(313, 15);
            this.btnRefash.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnRefash.MouseDownImage")));
            this.btnRefash.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnRefash.MouseMoveImage")));
            this.btnRefash.Name = "btnRefash";
            this.btnRefash.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnRefash.NormalImage")));
            this.btnRefash.Size = new System.Drawing.Size(78, 30);
            this.btnRefash.TabIndex = 5;
            this.btnRefash.ToolTip = null;
            this.btnRefash.Click += new System.EventHandler(this.btnRefash_Click);
            // 
            // listBoxServer
            // 
            this.listBoxServer.Dock = System.Windows.Forms.DockStyle.Left;
            this.listBoxServer.FormattingEnabled = true;
            this.listBoxServer.ItemHeight = 12;
            this.listBoxServer.Location = new System.Drawing.Point(0, 0);
            this.listBoxServer.Name = "listBoxServer";
            this.listBoxServer.ScrollAlwaysVisible = true;
            this.listBoxServer.Size = new System.Drawing.Size(254, 88);
            this.listBoxServer.TabIndex = 4;
            this.listBoxServer.SelectedIndexChanged += new System.EventHandler(this.listBoxServer_SelectedIndexChanged_1);
            // 
            // cPanel3
            // 
            this.cPanel3.BackColor = System.Drawing.Color.Transparent;
            this.cPanel3.Controls.Add(this.cPanel4);
            this.cPanel3.Controls.Add(this.cLabel2);
            this.cPanel3.Location = new System.Drawing.Point(3, 127);
            this.cPanel3.Name = "cPanel3";
            this.cPanel3.Size = new System.Drawing.Size(508, 65);
            this.cPanel3.TabIndex = 80;
            this.cPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel3_Paint);
            // 
            // cPanel4
            // 
            this.cPanel4.BackColor = System.Drawing.Color.Transparent;
            this.cPanel4.Controls.Add(this.comboBoxDBType);
            this.cPanel4.Controls.Add(this.lblServiceName);
            this.cPanel4.Controls.Add(this.cLabel4);
            this.cPanel4.Controls.Add(this.cLabel3);
            this.cPanel4.Location = new System.Drawing.Point(4, 21);
            this.cPanel4.Name = "cPanel4";
            this.cPanel4.Size = new System.Drawing.Size(498, 40);
            this.cPanel4.TabIndex = 79;
            this.cPanel4.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel4_Paint);
            // 
            // comboBoxDBType
            // 
            this.comboBoxDBType.FormattingEnabled = true;
            this.comboBoxDBType.Items.AddRange(new object[] {
            "SqlServer",
            "SqlServer2000",
            "Oracle",
            "MySQL",
            "Excel",
            "Access"});
            this.comboBoxDBType.Location = new System.Drawing.Point(313, 8);
            this.comboBoxDBType.Name = "comboBoxDBType";
            this.comboBoxDBType.Size = new System.Drawing.Size(154, 20);
            this.comboBoxDBType.TabIndex = 3;
            this.comboBoxDBType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDBType_SelectedIndexChanged);
            // 
            // lblServiceName
            // 
            this.lblServiceName.AutoSize = true;
            this.lblServiceName.Location = new System.Drawing.Point(92, 13);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(125, 12);
            this.lblServiceName.TabIndex = 2;
            this.lblServiceName.Text = "Currently no service";
            this.lblServiceName.Click += new System.EventHandler(this.lblServiceName_Click);
            // 
            // cLabel4
            // 
            this.cLabel4.AutoSize = true;
            this.cLabel4.BackColor = System.Drawing.Color.Transparent;
            this.cLabel4.Location = new System.Drawing.Point(257, 13);
            this.cLabel4.Name = "cLabel4";
            this.cLabel4.Size = new System.Drawing.Size(53, 12);
            this.cLabel4.TabIndex = 0;
            this.cLabel4.Text = "数据库：";
            this.cLabel4.Click += new System.EventHandler(this.cLabel4_Click);
            // 
            // cLabel3
            // 
            this.cLabel3.AutoSize = true;
            this.cLabel3.BackColor = System.Drawing.Color.Transparent;
            this.cLabel3.Location = new System.Drawing.Point(14, 13);
            this.cLabel3.Name = "cLabel3";
            this.cLabel3.Size = new System.Drawing.Size(77, 12);
            this.cLabel3.TabIndex = 0;
            this.cLabel3.Text = "当前服务器：";
            this.cLabel3.Click += new System.EventHandler(this.cLabel3_Click);
            // 
            // cLabel2
            // 
            this.cLabel2.AutoSize = true;
            this.cLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLabel2.Location = new System.Drawing.Point(3, 5);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(65, 12);
            this.cLabel2.TabIndex = 78;
            this.cLabel2.Text = "服务器信息";
            this.cLabel2.Click += new System.EventHandler(this.cLabel2_Click);
            // 
            // cPanel5
            // 
            this.cPanel5.BackColor = System.Drawing.Color.Transparent;
            this.cPanel5.Controls.Add(this.btnRtoTAll);
            this.cPanel5.Controls.Add(this.btnRtoLOne);
            this.cPanel5.Controls.Add(this.btnLtoROne);
            this.cPanel5.Controls.Add(this.btnLtoRAll);
            this.cPanel5.Controls.Add(this.cPanel10);
            this.cPanel5.Controls.Add(this.cPanel8);
            this.cPanel5.Controls.Add(this.cPanel6);
            this.cPanel5.Location = new System.Drawing.Point(3, 198);
            this.cPanel5.Name = "cPanel5";
            this.cPanel5.Size = new System.Drawing.Size(508, 223);
            this.cPanel5.TabIndex = 81;
            this.cPanel5.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel5_Paint);
            // 
            // btnRtoTAll
            // 
            this.btnRtoTAll.BackColor = System.Drawing.Color.Transparent;
            this.btnRtoTAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRtoTAll.BackgroundImage")));
            this.btnRtoTAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRtoTAll.Caption = "";
            this.btnRtoTAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRtoTAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRtoTAll.Location = new System.Drawing.Point(307, 165);
            this.btnRtoTAll.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnRtoTAll.MouseDownImage")));
            this.btnRtoTAll.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnRtoTAll.MouseMoveImage")));
            this.btnRtoTAll.Name = "btnRtoTAll";
            this.btnRtoTAll.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnRtoTAll.NormalImage")));
            this.btnRtoTAll.Size = new System.Drawing.Size(23, 23);
            this.btnRtoTAll.TabIndex = 87;
            this.btnRtoTAll.ToolTip = null;
            this.btnRtoTAll.Click += new System.EventHandler(this.btnRtoTAll_Click);
            // 
            // btnRtoLOne
            // 
            this.btnRtoLOne.BackColor = System.Drawing.Color.Transparent;
            this.btnRtoLOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRtoLOne.BackgroundImage")));
            this.btnRtoLOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRtoLOne.Caption = "";
            this.btnRtoLOne.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRtoLOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRtoLOne.Location = new System.Drawing.Point(307, 124);
            this.btnRtoLOne.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnRtoLOne.MouseDownImage")));
            this.btnRtoLOne.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnRtoLOne.MouseMoveImage")));
            this.btnRtoLOne.Name = "btnRtoLOne";
            this.btnRtoLOne.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnRtoLOne.NormalImage")));
            this.btnRtoLOne.Size = new System.Drawing.Size(23, 23);
            this.btnRtoLOne.TabIndex = 86;
            this.btnRtoLOne.ToolTip = null;
            this.btnRtoLOne.Click += new System.EventHandler(this.btnRtoLOne_Click);
            // 
            // btnLtoROne
            // 
            this.btnLtoROne.BackColor = System.Drawing.Color.Transparent;
            this.btnLtoROne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLtoROne.BackgroundImage")));
            this.btnLtoROne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLtoROne.Caption = "";
            this.btnLtoROne.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLtoROne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLtoROne.Location = new System.Drawing.Point(307, 83);
            this.btnLtoROne.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnLtoROne.MouseDownImage")));
            this.btnLtoROne.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnLtoROne.MouseMoveImage")));
            this.btnLtoROne.Name = "btnLtoROne";
            this.btnLtoROne.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnLtoROne.NormalImage")));
            this.btnLtoROne.Size = new System.Drawing.Size(23, 23);
            this.btnLtoROne.TabIndex = 85;
            this.btnLtoROne.ToolTip = null;
            this.btnLtoROne.Click += new System.EventHandler(this.btnLtoROne_Click);
            // 
            // btnLtoRAll
            // 
            this.btnLtoRAll.BackColor = System.Drawing.Color.Transparent;
            this.btnLtoRAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLtoRAll.BackgroundImage")));
            this.btnLtoRAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLtoRAll.Caption = "";
            this.btnLtoRAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLtoRAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLtoRAll.Location = new System.Drawing.Point(307, 45);
            this.btnLtoRAll.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("btnLtoRAll.MouseDownImage")));
            this.btnLtoRAll.MouseMoveImage = ((System.Drawing.Image)(resources.GetObject("btnLtoRAll.MouseMoveImage")));
            this.btnLtoRAll.Name = "btnLtoRAll";
            this.btnLtoRAll.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnLtoRAll.NormalImage")));
            this.btnLtoRAll.Size = new System.Drawing.Size(23, 23);
            this.btnLtoRAll.TabIndex = 84;
            this.btnLtoRAll.ToolTip = null;
            this.btnLtoRAll.Click += new System.EventHandler(this.btnLtoRAll_Click);
            // 
            // cPanel10
            // 
            this.cPanel10.BackColor = System.Drawing.Color.Transparent;
            this.cPanel10.Controls.Add(this.cPanel11);
            this.cPanel10.Controls.Add(this.cLabel6);
            this.cPanel10.Location = new System.Drawing.Point(340, 3);
            this.cPanel10.Name = "cPanel10";
            this.cPanel10.Size = new System.Drawing.Size(164, 221);
            this.cPanel10.TabIndex = 83;
            this.cPanel10.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel10_Paint);
            // 
            // cPanel11
            // 
            this.cPanel11.BackColor = System.Drawing.Color.Transparent;
            this.cPanel11.Controls.Add(this.listSelectBox);
            this.cPanel11.Location = new System.Drawing.Point(4, 21);
            this.cPanel11.Name = "cPanel11";
            this.cPanel11.Size = new System.Drawing.Size(158, 197);
            this.cPanel11.TabIndex = 79;
            this.cPanel11.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel11_Paint);
            // 
            // listSelectBox
            // 
            this.listSelectBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listSelectBox.FormattingEnabled = true;
            this.listSelectBox.ItemHeight = 12;
            this.listSelectBox.Location = new System.Drawing.Point(0, 0);
            this.listSelectBox.Name = "listSelectBox";
            this.listSelectBox.ScrollAlwaysVisible = true;
            this.listSelectBox.Size = new System.Drawing.Size(158, 196);
            this.listSelectBox.TabIndex = 3;
            this.listSelectBox.SelectedIndexChanged += new System.EventHandler(this.listSelectBox_SelectedIndexChanged);
            // 
            // cLabel6
            // 
            this.cLabel6.AutoSize = true;
            this.cLabel6.BackColor = System.Drawing.Color.Transparent;
            this.cLabel6.Location = new System.Drawing.Point(3, 5);
            this.cLabel6.Name = "cLabel6";
            this.cLabel6.Size = new System.Drawing.Size(77, 12);
            this.cLabel6.TabIndex = 78;
            this.cLabel6.Text = "选择的表信息";
            this.cLabel6.Click += new System.EventHandler(this.cLabel6_Click);
            // 
            // cPanel8
            // 
            this.cPanel8.BackColor = System.Drawing.Color.Transparent;
            this.cPanel8.Controls.Add(this.cPanel9);
            this.cPanel8.Controls.Add(this.cLabel5);
            this.cPanel8.Location = new System.Drawing.Point(136, 3);
            this.cPanel8.Name = "cPanel8";
            this.cPanel8.Size = new System.Drawing.Size(164, 221);
            this.cPanel8.TabIndex = 82;
            this.cPanel8.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel8_Paint);
            // 
            // cPanel9
            // 
            this.cPanel9.BackColor = System.Drawing.Color.Transparent;
            this.cPanel9.Controls.Add(this.listBoxTables);
            this.cPanel9.Location = new System.Drawing.Point(4, 21);
            this.cPanel9.Name = "cPanel9";
            this.cPanel9.Size = new System.Drawing.Size(158, 197);
            this.cPanel9.TabIndex = 79;
            this.cPanel9.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel9_Paint);
            // 
            // listBoxTables
            // 
            this.listBoxTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxTables.FormattingEnabled = true;
            this.listBoxTables.ItemHeight = 12;
            this.listBoxTables.Location = new System.Drawing.Point(0, 0);
            this.listBoxTables.Name = "listBoxTables";
            this.listBoxTables.ScrollAlwaysVisible = true;
            this.listBoxTables.Size = new System.Drawing.Size(158, 196);
            this.listBoxTables.TabIndex = 3;
            this.listBoxTables.SelectedIndexChanged += new System.EventHandler(this.listBoxTables_SelectedIndexChanged);
            // 
            // cLabel5
            // 
            this.cLabel5.AutoSize = true;
            this.cLabel5.BackColor = System.Drawing.Color.Transparent;
            this.cLabel5.Location = new System.Drawing.Point(3, 5);
            this.cLabel5.Name = "cLabel5";
            this.cLabel5.Size = new System.Drawing.Size(65, 12);
            this.cLabel5.TabIndex = 78;
            this.cLabel5.Text = "对应表信息";
            this.cLabel5.Click += new System.EventHandler(this.cLabel5_Click);
            // 
            // cPanel6
            // 
            this.cPanel6.BackColor = System.Drawing.Color.Transparent;
            this.cPanel6.Controls.Add(this.cPanel7);
            this.cPanel6.Controls.Add(this.cLabel7);
            this.cPanel6.Location = new System.Drawing.Point(0, 3);
            this.cPanel6.Name = "cPanel6";
            this.cPanel6.Size = new System.Drawing.Size(136, 221);
            this.cPanel6.TabIndex = 81;
            this.cPanel6.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel6_Paint);
            // 
            // cPanel7
            // 
            this.cPanel7.BackColor = System.Drawing.Color.Transparent;
            this.cPanel7.Controls.Add(this.listBoxDBS);
            this.cPanel7.Location = new System.Drawing.Point(4, 21);
            this.cPanel7.Name = "cPanel7";
            this.cPanel7.Size = new System.Drawing.Size(130, 197);
            this.cPanel7.TabIndex = 79;
            this.cPanel7.Paint += new System.Windows.Forms.PaintEventHandler(this.cPanel7_Paint);
            // 
            // listBoxDBS
            // 
            this.listBoxDBS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDBS.FormattingEnabled = true;
            this.listBoxDBS.ItemHeight = 12;
            this.listBoxDBS.Location = new System.Drawing.Point(0, 0);
            this.listBoxDBS.Name = "listBoxDBS";
            this.listBoxDBS.ScrollAlwaysVisible = true;
            this.listBoxDBS.Size = new System.Drawing.Size(130, 196);
            this.listBoxDBS.TabIndex = 4;
            this.listBoxDBS.SelectedIndexChanged += new System.EventHandler(this.listBoxDBS_SelectedIndexChanged);
            // 
            // cLabel7
            // 
            this.cLabel7.AutoSize = true;
            this.cLabel7.BackColor = System.Drawing.Color.Transparent;
            this.cLabel7.Location = new System.Drawing.Point(3, 5);
            this.cLabel7.Name = "cLabel7";
            this.cLabel7.Size = new System.Drawing.Size(41, 12);
            this.cLabel7.TabIndex = 78;
            this.cLabel7.Text = "库信息";
            this.cLabel7.Click += new System.EventHandler(this.cLabel7_Click);
            // 
            // CurrentServiceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cPanel5);
            this.Controls.Add(this.cPanel3);
            this.Controls.Add(this.cPanel1);
            this.Name = "CurrentServiceInfo";
            this.Size = new System.Drawing.Size(518, 433);
            this.Controls.SetChildIndex(this.cPanel1, 0);
            this.Controls.SetChildIndex(this.cPanel3, 0);
            this.Controls.SetChildIndex(this.cPanel5, 0);
            this.cPanel1.ResumeLayout(false);
            this.cPanel1.PerformLayout();
            this.cPanel2.ResumeLayout(false);
            this.cPanel3.ResumeLayout(false);
            this.cPanel3.PerformLayout();
            this.cPanel4.ResumeLayout(false);
            this.cPanel4.PerformLayout();
            this.cPanel5.ResumeLayout(false);
            this.cPanel10.ResumeLayout(false);
            this.cPanel10.PerformLayout();
            this.cPanel11.ResumeLayout(false);
            this.cPanel8.ResumeLayout(false);
            this.cPanel8.PerformLayout();
            this.cPanel9.ResumeLayout(false);
            this.cPanel6.ResumeLayout(false);
            this.cPanel6.PerformLayout();
            this.cPanel7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
