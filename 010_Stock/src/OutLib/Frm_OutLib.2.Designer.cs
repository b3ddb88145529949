namespace Stock.OutLib
{
    partial class Frm_OutLib
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_OutLib));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.dgv_List = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgv_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_BillCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Trantype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_outtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_gettype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_GetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_DepartTmenCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_DepartTmenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_ComeOrgNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_ComeOrgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Yeji = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_ProfitAll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_DataSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_LibMan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_CheckMan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_BillMan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_ErrInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Print = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Suit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_StockID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_RetailAll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList_48 = new System.Windows.Forms.ImageList(this.components);
            this.buttonX7 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX6 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimeInput1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateTimeInput2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dgtb_Combox = new Frame.MyControls.dgvToolButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_List)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarformtools1
            // 
            this.toolbarformtools1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.toolbarformtools1.Location = new System.Drawing.Point(286, 6);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonX4);
            this.panel1.Controls.Add(this.buttonX3);
            this.panel1.Controls.Add(this.buttonX2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 572);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1344, 28);
            this.panel1.TabIndex = 38;
            // 
            // buttonX4
            // 
            this.buttonX4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX4.Location = new System.Drawing.Point(1232, 0);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(112, 25);
            this.buttonX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.buttonX4.TabIndex = 2;
            this.buttonX4.Text = "返回 F10";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // buttonX3
            // 
            this.buttonX3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX3.Location = new System.Drawing.Point(-1, 0);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(987, 25);
            this.buttonX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.buttonX3.TabIndex = 1;
            this.buttonX3.Text = "F1-入库单  F2-生产入库单  F3-通货入库单  F4-盘点入库单  F5-批发入库单";
            // 
            // buttonX2
            // 
            this.buttonX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new System.Drawing.Point(986, -1);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(246, 25);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.buttonX2.TabIndex = 0;
            this.buttonX2.Text = "F6-可退入库  F7-调仓入库";
            // 
            // dgv_List
            // 
            this.dgv_List.AllowUserToAddRows = false;
            this.dgv_List.AllowUserToDeleteRows = false;
            this.dgv_List.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_id,
            this.dgv_BillCode,
            this.dgv_Trantype,
            this.dgv_outtime,
            this.dgv_gettype,
            this.dgv_GetName,
            this.dgv_DepartTmenCode,
            this.dgv_DepartTmenName,
            this.dgv_ComeOrgNo,
            this.dgv_ComeOrgName,
            this.dgv_Yeji,
            this.dgv_ProfitAll,
            this.dgv_DataSource,
            this.dgv_LibMan,
            this.dgv_CheckMan,
            this.dgv_BillMan,
            this.dgv_Remark,
            this.dgv_ErrInfo,
            this.dgv_Print,
            this.dgv_Suit,
            this.dgv_StockID,
            this.dgv_Number,
            this.dgv_price,
            this.dgv_RetailAll});
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_List.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_List.GridColor = System.Drawing.SystemColors.Window;
            this.dgv_List.Location = new System.Drawing.Point(1, 44);
            this.dgv_List.MultiSelect = false;
            this.dgv_List.Name = "dgv_List";
            this.dgv_List.ReadOnly = true;
            this.dgv_List.RowHeadersWidth = 20;
            this.dgv_List.RowTemplate.Height = 23;
            this.dgv_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_List.ShowCellToolTips = false;
            this.dgv_List.Size = new System.Drawing.Size(1341, 528);
            this.dgv_List.TabIndex = 39;
            this.dgv_List.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_List_CellDoubleClick);
            // 
            // dgv_id
            // 
            this.dgv_id.DataPropertyName = "id";
            this.dgv_id.HeaderText = "ID";
            this.dgv_id.Name = "dgv_id";
            this.dgv_id.ReadOnly = true;
            this.dgv_id.Visible = false;
            // 
            // dgv_BillCode
            // 
            this.dgv_BillCode.DataPropertyName = "BillCode";
            this.dgv_BillCode.HeaderText = "入库单号";
            this.dgv_BillCode.Name = "dgv_BillCode";
            this.dgv_BillCode.ReadOnly = true;
            this.dgv_BillCode.ToolTipText = "请输入原入库单号";
            // 
            // dgv_Trantype
            // 
            this.dgv_Trantype.DataPropertyName = "Trantype";
            this.dgv_Trantype.HeaderText = "入库类型";
            this.dgv_Trantype.Name = "dgv_Trantype";
            this.dgv_Trantype.ReadOnly = true;
            this.dgv_Trantype.Width = 80;
            // 
            // dgv_outtime
            // 
            dataGridViewCellStyle2.Format = "yyyy-MM-dd";
            dataGridViewCellStyle2.NullValue = null;
            this.dgv_outtime.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_outtime.HeaderText = "入单日期";
            this.dgv_outtime.Name = "dgv_outtime";
            this.dgv_outtime.ReadOnly = true;
            this.dgv_outtime.Width = 70;
            // 
            // dgv_gettype
            // 
            this.dgv_gettype.DataPropertyName = "gettypeName";
            this.dgv_gettype.HeaderText = "入库形式";
            this.dgv_gettype.Name = "dgv_gettype";
            this.dgv_gettype.ReadOnly = true;
            this.dgv_gettype.Width = 80;
            // 
            // dgv_GetName
            // 
            this.dgv_GetName.DataPropertyName = "gettypeName";
            this.dgv_GetName.HeaderText = "供应商";
            this.dgv_GetName.Name = "dgv_GetName";
            this.dgv_GetName.ReadOnly = true;
            // 
            // dgv_DepartTmenCode
            // 
            this.dgv_DepartTmenCode.DataPropertyName = "DepartTmenCode";
            this.dgv_DepartTmenCode.HeaderText = "部门编号";
            this.dgv_DepartTmenCode.Name = "dgv_DepartTmenCode";
            this.dgv_DepartTmenCode.ReadOnly = true;
            this.dgv_DepartTmenCode.Visible = false;
            this.dgv_DepartTmenCode.Width = 70;
            // 
            // dgv_DepartTmenName
            // 
            this.dgv_DepartTmenName.DataPropertyName = "DepartTmenName";
            this.dgv_DepartTmenName.HeaderText = "部门";
            this.dgv_DepartTmenName.Name = "dgv_DepartTmenName";
            this.dgv_DepartTmenName.ReadOnly = true;
            this.dgv_DepartTmenName.Width = 80;
            // 
            // dgv_ComeOrgNo
            // 
            this.dgv_ComeOrgNo.DataPropertyName = "ComeOrgNo";
            this.dgv_ComeOrgNo.HeaderText = "门店编号";
            this.dgv_ComeOrgNo.Name = "dgv_ComeOrgNo";
            this.dgv_ComeOrgNo.ReadOnly = true;
            this.dgv_ComeOrgNo.Visible = false;
            this.dgv_ComeOrgNo.Width = 70;
            // 
            // dgv_ComeOrgName
            // 
            this.dgv_ComeOrgName.DataPropertyName = "ComeOrgName";
            this.dgv_ComeOrgName.HeaderText = "门店";
            this.dgv_ComeOrgName.Name = "dgv_ComeOrgName";
            this.dgv_ComeOrgName.ReadOnly = true;
            // 
            // dgv_Yeji
            // 
            this.dgv_Yeji.DataPropertyName = "Yeji";
            this.dgv_Yeji.HeaderText = "业绩额";
            this.dgv_Yeji.Name = "dgv_Yeji";
            this.dgv_Yeji.ReadOnly = true;
            // 
            // dgv_ProfitAll
            // 
            this.dgv_ProfitAll.DataPropertyName = "ProfitAll";
            this.dgv_ProfitAll.HeaderText = "利润额";
            this.dgv_ProfitAll.Name = "dgv_ProfitAll";
            this.dgv_ProfitAll.ReadOnly = true;
            this.dgv_ProfitAll.Visible = false;
            // 
            // dgv_DataSource
            // 
            this.dgv_DataSource.DataPropertyName = "DataSource";
            this.dgv_DataSource.HeaderText = "数据来源";
            this.dgv_DataSource.Name = "dgv_DataSource";
            this.dgv_DataSource.ReadOnly = true;
            this.dgv_DataSource.Visible = false;
            // 
            // dgv_LibMan
            // 
            this.dgv_LibMan.DataPropertyName = "LibMan";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = null;
            this.dgv_LibMan.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_LibMan.HeaderText = "制单";
            this.dgv_LibMan.Name = "dgv_LibMan";
            this.dgv_LibMan.ReadOnly = true;
            this.dgv_LibMan.Width = 60;
            // 
            // dgv_CheckMan
            // 
            this.dgv_CheckMan.DataPropertyName = "CheckMan";
            this.dgv_CheckMan.HeaderText = "审核人";
            this.dgv_CheckMan.Name = "dgv_CheckMan";
            this.dgv_CheckMan.ReadOnly = true;
            // 
            // dgv_BillMan
            // 
            this.dgv_BillMan.DataPropertyName = "BillMan";
            this.dgv_BillMan.HeaderText = "经办人";
            this.dgv_BillMan.Name = "dgv_BillMan";
            this.dgv_BillMan.ReadOnly = true;
            // 
            // dgv_Remark
            // 
            this.dgv_Remark.DataPropertyName = "Remark";
            this.dgv_Remark.HeaderText = "备注";
            this.dgv_Remark.Name = "dgv_Remark";
            this.dgv_Remark.ReadOnly = true;
            // 
            // dgv_ErrInfo
            // 
            this.dgv_ErrInfo.DataPropertyName = "ErrInfo";
            this.dgv_ErrInfo.HeaderText = "错误信息";
            this.dgv_ErrInfo.Name = "dgv_ErrInfo";
            this.dgv_ErrInfo.ReadOnly = true;
            this.dgv_ErrInfo.Visible = false;
            this.dgv_ErrInfo.Width = 200;
            // 
            // dgv_Print
            // 
            this.dgv_Print.DataPropertyName = "Print";
            this.dgv_Print.HeaderText = "打印";
            this.dgv_Print.Name = "dgv_Print";
            this.dgv_Print.ReadOnly = true;
            this.dgv_Print.Visible = false;
            // 
            // dgv_Suit
            // 
            this.dgv_Suit.DataPropertyName = "Suit";
            this.dgv_Suit.HeaderText = "组套标志";
            this.dgv_Suit.Name = "dgv_Suit";
            this.dgv_Suit.ReadOnly = true;
            this.dgv_Suit.Visible = false;
            // 
            // dgv_StockID
            // 
            this.dgv_StockID.DataPropertyName = "StockID";
            this.dgv_StockID.HeaderText = "仓ID";
            this.dgv_StockID.Name = "dgv_StockID";
            this.dgv_StockID.ReadOnly = true;
            this.dgv_StockID.Visible = false;
            this.dgv_StockID.Width = 45;
            // 
            // dgv_Number
            // 
            this.dgv_Number.DataPropertyName = "Number";
            this.dgv_Number.HeaderText = "数量";
            this.dgv_Number.Name = "dgv_Number";
            this.dgv_Number.ReadOnly = true;
            // 
            // dgv_price
            // 
            this.dgv_price.DataPropertyName = "Price";
            this.dgv_price.FillWeight = 80F;
            this.dgv_price.HeaderText = "价格";
            this.dgv_price.Name = "dgv_price";
            this.dgv_price.ReadOnly = true;
            // 
            // dgv_RetailAll
            // 
            this.dgv_RetailAll.DataPropertyName = "RetailAll";
            this.dgv_RetailAll.HeaderText = "零售额";
            this.dgv_RetailAll.Name = "dgv_RetailAll";
            this.dgv_RetailAll.ReadOnly = true;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Right;
            this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            new System.Windows.Forms.ListViewGroup("ListViewGroup", System.Windows.Forms.HorizontalAlignment.Left)});
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.imageList_48;
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(155, 600);
            this.listView1.TabIndex = 46;
            this.listView1.TileSize = new System.Drawing.Size(150, 90);
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Tile;
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 120;
            // 
            // imageList_48
            // 
            this.imageList_48.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_48.ImageSize = new System.Drawing.Size(48, 48);
            this.imageList_48.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonX7
            // 
            this.buttonX7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX7.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX7.Image = ((System.Drawing.Image)(resources.GetObject("buttonX7.Image")));
            this.buttonX7.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.buttonX7.Location = new System.Drawing.Point(1185, 6);
            this.buttonX7.Name = "buttonX7";
            this.buttonX7.Size = new System.Drawing.Size(30, 26);
            this.buttonX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonX7.TabIndex = 55;
            this.buttonX7.Tooltip = "查询";
            this.buttonX7.Click += new System.EventHandler(this.buttonX7_Click);
            // 
            // buttonX6
            // 
            this.buttonX6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX6.Image = ((System.Drawing.Image)(resources.GetObject("buttonX6.Image")));
            this.buttonX6.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.buttonX6.Location = new System.Drawing.Point(793, 6);
            this.buttonX6.Name = "buttonX6";
            this.buttonX6.Size = new System.Drawing.Size(30, 26);
            this.buttonX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonX6.TabIndex = 54;
            this.buttonX6.Tooltip = "恢复默认条件";
            this.buttonX6.Click += new System.EventHandler(this.buttonX6_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Image = ((System.Drawing.Image)(resources.GetObject("buttonX1.Image")));
            this.buttonX1.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.buttonX1.Location = new System.Drawing.Point(749, 6);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(30, 26);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonX1.TabIndex = 53;
            this.buttonX1.Tooltip = "保存当前条件";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // buttonX5
            // 
            this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX5.Image = ((System.Drawing.Image)(resources.GetObject("buttonX5.Image")));
            this.buttonX5.ImageFixedSize = new System.Drawing.Size(18, 18);
            this.buttonX5.Location = new System.Drawing.Point(1224, 6);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new System.Drawing.Size(65, 26);
            this.buttonX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonX5.TabIndex = 56;
            this.buttonX5.Text = "清空";
            this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(375, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 58;
            this.label1.Text = "入单日期:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(515, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 59;
            this.label2.Text = "~";
            // 
            // dateTimeInput1
            // 
            this.dateTimeInput1.AllowEmptyState = true;
            // 
            // 
            // 
            this.dateTimeInput1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInput1.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.F4;
            this.dateTimeInput1.ButtonDropDown.Visible = true;
            this.dateTimeInput1.CustomFormat = "yyyy年MM月dd日";
            this.dateTimeInput1.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.dateTimeInput1.IsPopupCalendarOpen = false;
            // 
            // 
            // 
            this.dateTimeInput1.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[] {
        new System.DateTime(((long)(0))),
        new System.DateTime(1903, 12, 7, 0, 0, 0, 0)};
            // 
            // 
            // 
            this.dateTimeInput1.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeInput1.MonthCalendar.BackgroundStyle.Class = "DateTimeInputMonthCalendar";
            this.dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.Class = "TabStripCommandsArea";
            this.dateTimeInput1.MonthCalendar.DisplayMonth = new System.DateTime(2013, 2, 1, 0, 0, 0, 0);
            this.dateTimeInput1.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInput1.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.Class = "TabStripTabItem";
            this.dateTimeInput1.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInput1.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[] {
        System.DayOfWeek.Monday,
        System.DayOfWeek.Saturday};
            this.dateTimeInput1.Name = "dateTimeInput1";
            this.dateTimeInput1.ShowUpDown = true;
            this.dateTimeInput1.Size = new System.Drawing.Size(130, 26);
            this.dateTimeInput1.TabIndex = 60;
            // 
            // dateTimeInput2
            // 
            this.dateTimeInput2.AllowEmptyState = true;
            // 
            // 
            // 
            this.dateTimeInput2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInput2.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.F4;
            this.dateTimeInput2.ButtonDropDown.Visible = true;
            this.dateTimeInput2.CustomFormat = "yyyy年MM月dd日";
            this.dateTimeInput2.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.dateTimeInput2.IsPopupCalendarOpen = false;
            // 
            // 
            // 
            this.dateTimeInput2.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[] {
        new System.DateTime(((long)(0))),
        new System.DateTime(1903, 12, 7, 0, 0, 0, 0)};
            // 
            // 
            // 
            this.dateTimeInput2.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeInput2.MonthCalendar.BackgroundStyle.Class = "DateTimeInputMonthCalendar";
            this.dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.Class = "TabStripCommandsArea";
            this.dateTimeInput2.MonthCalendar.DisplayMonth = new System.DateTime(2013, 2, 1, 0, 0, 0, 0);
            this.dateTimeInput2.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInput2.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateTimeInput2.MonthCalendar.NavigationBackgroundStyle.Class = "TabStripTabItem";
            this.dateTimeInput2.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInput2.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[] {
        System.DayOfWeek.Monday,
        System.DayOfWeek.Saturday};
            this.dateTimeInput2.Name = "dateTimeInput2";
            this.dateTimeInput2.ShowUpDown = true;
            this.dateTimeInput2.Size = new System.Drawing.Size(130, 26);
            this.dateTimeInput2.TabIndex = 61;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(652, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 62;
            this.label3.Text = "入库类型";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(164, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 64;
            this.label4.Text = "入库形式";
            // 
            // dgtb_Combox
            // 
            this.dgtb_Combox.dgv_Using = this.dgv_List;
            this.dgtb_Combox.ExcelCaption = "入库单查询";
            this.dgtb_Combox.isToExcelAndPrint = true;
            this.dgtb_Combox.Location = new System.Drawing.Point(1113, 6);
            this.dgtb_Combox.menuLocation = System.Windows.Forms.ToolStripDropDownDirection.Default;
            this.dgtb_Combox.Name = "dgtb_Combox";
            this.dgtb_Combox.NoShowColumns = "";
            this.dgtb_Combox.TheEndText = "";
            this.dgtb_Combox.TheHeaderText = "";
            this.dgtb_Combox.Size = new System.Drawing.Size(66, 26);
            this.dgtb_Combox.TabIndex = 35;
            // 
            // Frm_OutLib
            // 
            this.AcceptButton = this.buttonX7;
            this.ClientSize = new System.Drawing.Size(1344, 600);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimeInput2);
            this.Controls.Add(this.dateTimeInput1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonX5);
            this.Controls.Add(this.buttonX7);
            this.Controls.Add(this.buttonX6);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.dgtb_Combox);
            this.Controls.Add(this.dgv_List);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "Frm_OutLib";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.dgv_List, 0);
            this.Controls.SetChildIndex(this.dgtb_Combox, 0);
            this.Controls.SetChildIndex(this.listView1, 0);
            this.Controls.SetChildIndex(this.buttonX1, 0);
            this.Controls.SetChildIndex(this.buttonX6, 0);
            this.Controls.SetChildIndex(this.buttonX7, 0);
            this.Controls.SetChildIndex(this.buttonX5, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dateTimeInput1, 0);
            this.Controls.SetChildIndex(this.dateTimeInput2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_List)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_List;
        private Frame.MyControls.dgvToolButton dgtb_Combox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_BillCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Trantype;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_outtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_gettype;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_GetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_DepartTmenCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_DepartTmenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_ComeOrgNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_ComeOrgName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Yeji;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_ProfitAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_DataSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_LibMan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_CheckMan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_BillMan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_ErrInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Print;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Suit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_StockID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_RetailAll;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imageList_48;
        private DevComponents.DotNetBar.ButtonX buttonX7;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX5;
    }
}
