#pragma warning disable 1591

namespace Stock
{
    partial class Frm_简易盘点
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PAN_bg = new DevComponents.DotNetBar.PanelEx();
            this.pic_商品 = new System.Windows.Forms.PictureBox();
            this.tabStrip1 = new DevComponents.DotNetBar.TabStrip();
            this.tA_比对表格 = new DevComponents.DotNetBar.TabItem(this.components);
            this.pAN_图片 = new DevComponents.DotNetBar.PanelEx();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tree_商品 = new Common.GoodsTree();
            this.pAN_Main = new DevComponents.DotNetBar.PanelEx();
            this.pANEL_Back = new DevComponents.DotNetBar.PanelEx();
            this.ckb_checkbookingstyle = new System.Windows.Forms.CheckBox();
            this.btn_GoFinancePort = new DevComponents.DotNetBar.ButtonX();
            this.btn_Current_inventory_Excel = new Frame.MyControls.dgvToolButton();
            this.dgv_当前盘点 = new Frame.MyControls.dgvBasicUIForRuntime();
            this.dgv_历史盘点 = new Frame.MyControls.dgvBasicUIForRuntime();
            this.Prg_盘点 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.Lbl_总件数 = new DevComponents.DotNetBar.LabelX();
            this.txt_条码 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_商品 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.Lbl_盘点件数 = new DevComponents.DotNetBar.LabelX();
            this.Lbl_缺货件数 = new DevComponents.DotNetBar.LabelX();
            this.Lbl_异常件数 = new DevComponents.DotNetBar.LabelX();
            this.txt_品号 = new Frame.TextBoxLine();
            this.txt_品名 = new Frame.TextBoxLine();
            this.txt_规格 = new Frame.TextBoxLine();
            this.txt_零售价 = new Frame.TextBoxLine();
            this.txt_零售金额 = new Frame.TextBoxLine();
            this.txt_当前库存 = new Frame.TextBoxLine();
            this.txt_盘点数量 = new Frame.TextBoxLine();
            this.FNUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNUM_当前 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.文本列 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAN_bg.SuspendLayout();
            this.pAN_Main.SuspendLayout();
            this.pANEL_Back.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_当前盘点)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_历史盘点)).BeginInit();
            this.SuspendLayout();
            // 
            // PAN_bg
            // 
            this.PAN_bg.CanvasColor = System.Drawing.SystemColors.Control;
            this.PAN_bg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.PAN_bg.Controls.Add(this.pic_商品);
            this.PAN_bg.Location = new System.Drawing.Point(0, 0);
            this.PAN_bg.Name = "PAN_bg";
            this.PAN_bg.Size = new System.Drawing.Size(985, 689);
            this.PAN_bg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PAN_bg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.PAN_bg.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.PAN_bg.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(157)))), ((int)(((byte)(175)))));
            this.PAN_bg.Style.GradientAngle = 90;
            this.PAN_bg.Style.LineColor.Color = System.Drawing.SystemColors.Control;
            this.PAN_bg.TabIndex = 0;
            // 
            // pic_商品
            // 
            this.pic_商品.Location = new System.Drawing.Point(1080, 3);
            this.pic_商品.Name = "pic_商品";
            this.pic_商品.Size = new System.Drawing.Size(218, 218);
            this.pic_商品.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_商品.TabIndex = 155;
            this.pic_商品.TabStop = false;
            // 
            // tabStrip1
            // 
            this.tabStrip1.AlwaysDisplayDockTab = true;
            this.tabStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabStrip1.Tabs.Add(this.tA_比对表格);
            this.tabStrip1.Location = new System.Drawing.Point(0, 0);
            this.tabStrip1.Name = "tabStrip1";
            this.tabStrip1.PrimaryColorsScope = DevComponents.DotNetBar.PrimaryColorsScope.System;
            this.tabStrip1.SelectedTabIndex = 0;
            this.tabStrip1.Size = new System.Drawing.Size(989, 25);
            this.tabStrip1.TabIndex = 233;
            this.tabStrip1.Text = "tabStrip1";
            // 
            // tA_比对表格
            // 
            this.tA_比对表格.AttachedControl = this.pAN_图片;
            this.tA_比对表格.Name = "tA_比对表格";
            this.tA_比对表格.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Default;
            this.tA_比对表格.Text = "最新盘点表";
            // 
            // pAN_图片
            // 
            this.pAN_图片.CanvasColor = System.Drawing.SystemColors.Control;
            this.pAN_图片.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.pAN_图片.Location = new System.Drawing.Point(0, 29);
            this.pAN_图片.Size = new System.Drawing.Size(135, 185);
            this.pAN_图片.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pAN_图片.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pAN_图片.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pAN_图片.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.pAN_图片.Style.BorderWidth = 1;
            this.pAN_图片.Name = "pAN_图片";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(552, 54);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.pAN_图片);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.pANEL_Back);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.SplitterDistance = 135;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 235;
            // 
            // tree_商品
            // 
            this.tree_商品.AutoChangeState = false;
            this.tree_商品.Location = new System.Drawing.Point(1, 2);
            this.tree_商品.HideSelection = false;
            this.tree_商品.ItemHeight = 20;
            this.tree_商品.Name = "tree_商品";
            this.tree_商品.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_商品_AfterSelect);
            // 
            // pAN_Main
            // 
            this.pAN_Main.CanvasColor = System.Drawing.SystemColors.Control;
            this.pAN_Main.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.pAN_Main.Controls.Add(this.tabStrip1);
            this.pAN_Main.Controls.Add(this.dgv_历史盘点);
            this.pAN_Main.Controls.Add(this.pANEL_Back);
            this.pAN_Main.Location = new System.Drawing.Point(0, 51);
            this.pAN_Main.Name = "pAN_Main";
            this.pAN_Main.TabIndex = 0;
            // 
            // pANEL_Back
            // 
            this.pANEL_Back.CanvasColor = System.Drawing.SystemColors.Control;
            this.pANEL_Back.Controls.Add(this.ckb_checkbookingstyle);
            this.pANEL_Back.Controls.Add(this.btn_GoFinancePort);
            this.pANEL_Back.Controls.Add(this.btn_Current_inventory_Excel);
            this.pANEL_Back.Controls.Add(this.dgv_当前盘点);
            this.pANEL_Back.Controls.Add(this.Prg_盘点);
            this.pANEL_Back.Controls.Add(this.Lbl_总件数);
            this.pANEL_Back.Controls.Add(this.txt_条码);
            this.pANEL_Back.Controls.Add(this.txt_商品);
            this.pANEL_Back.Controls.Add(this.Lbl_盘点件数);
            this.pANEL_Back.Controls.Add(this.Lbl_缺货件数);
            this.pANEL_Back.Controls.Add(this.Lbl_异常件数);
            this.pANEL_Back.Controls.Add(this.txt_品号);
            this.pANEL_Back.Controls.Add(this.txt_品名);
            this.pANEL_Back.Controls.Add(this.txt_规格);
            this.pANEL_Back.Controls.Add(this.txt_零售价);
            this.pANEL_Back.Controls.Add(this.txt_零售金额);
            this.pANEL_Back.Controls.Add(this.txt_当前库存);
            this.pANEL_Back.Controls.Add(this.txt_盘点数量);
            this.pANEL_Back.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.pANEL_Back.Location = new System.Drawing.Point(551, 29);
            this.pANEL_Back.Name = "pANEL_Back";
            this.pANEL_Back.Size = new System.Drawing.Size(434, 321);
            this.pANEL_Back.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pANEL_Back.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.pANEL_Back.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pANEL_Back.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.pANEL_Back.Style.BorderWidth = 1;
            this.pANEL_Back.TabIndex = 1;
            // 
            // ckb_checkbookingstyle
            // 
            this.ckb_checkbookingstyle.Location = new System.Drawing.Point(113, 186);
            this.ckb_checkbookingstyle.Name = "ckb_checkbookingstyle";
            this.ckb_checkbookingstyle.Size = new System.Drawing.Size(246, 25);
            this.ckb_checkbookingstyle.TabIndex = 284;
            this.ckb_checkbookingstyle.Text = "切换保存模式为【录入到草稿】";
            this.ckb_checkbookingstyle.ForeColor = System.Drawing.Color.Red;
            this.ckb_checkbookingstyle.UseVisualStyleBackColor = true;
            this.ckb_checkbookingstyle.CheckedChanged += new System.EventHandler(this.ckb_checkbookingstyle_CheckedChanged);

            // 
            // btn_GoFinancePort
            // 
            this.btn_GoFinancePort.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_GoFinancePort.Location = new System.Drawing.Point(11, 260);
            this.btn_GoFinancePort.Name = "btn_GoFinancePort";
            this.btn_GoFinancePort.Size = new System.Drawing.Size(66, 27);
            this.btn_GoFinancePort.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btn_GoFinancePort.TabIndex = 0;
            this.btn_GoFinancePort.Text = "出入库单";
            // 
            // btn_Current_inventory_Excel
            // 
            this.btn_Current_inventory_Excel.AutoSize = true;
            this.btn_Current_inventory_Excel.BackColor = System.Drawing.Color.Transparent;
            this.btn_Current_inventory_Excel.BtnX = 270;
            this.btn_Current_inventory_Excel.BtnY = 260;
            this.btn_Current_inventory_Excel.dgv_Using = null;
            this.btn_Current_inventory_Excel.Dock = System.Windows.Forms.DockStyle.None;
            this.btn_Current_inventory_Excel.ExcelCaption = null;
            this.btn_Current_inventory_Excel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btn_Current_inventory_Excel.isToExcelAndPrint = true;
            this.btn_Current_inventory_Excel.Location = new System.Drawing.Point(270, 260);
            this.btn_Current_inventory_Excel.Name = "btn_Current_inventory_Excel";
            this.btn_Current_inventory_Excel.NoShowColumns = null;
            this.btn_Current_inventory_Excel.menuLocation = System.Windows.Forms.ToolStripDropDownDirection.BelowLeft;
            this.btn_Current_inventory_Excel.TheEndText = null;
            this.btn_Current_inventory_Excel.TheHeaderText = "";
            // 
            // dgv_当前盘点
            // 
            this.dgv_当前盘点.AllowUserToAddRows = false;
            this.dgv_当前盘点.AllowUserToOrderColumns = true;
            this.dgv_当前盘点.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 13F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(195)))), ((int)(((byte)(211)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_当前盘点.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgv_当前盘点.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_当前盘点.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.dgv_当前盘点.MultiSelect = true;
            this.dgv_当前盘点.RowHeadersWidth = 21;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            this.dgv_当前盘点.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv_当前盘点.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_当前盘点_RowPostPaint);
            this.dgv_当前盘点.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_当前盘点_EditingControlShowing);
            this.dgv_当前盘点.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_当前盘点_CellValueChanged);
            this.dgv_当前盘点.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgv_当前盘点_SortCompare);
            // 
            // dgv_历史盘点
            // 
            this.dgv_历史盘点.AllowUserToAddRows = false;
            this.dgv_历史盘点.AllowUserToOrderColumns = true;
            this.dgv_历史盘点.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_历史盘点.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FNUM,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.FNUM_当前,
            this.文本列,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 13F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_历史盘点.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_历史盘点.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv_历史盘点.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.dgv_历史盘点.MultiSelect = false;
            this.dgv_历史盘点.ReadOnly = true;
            this.dgv_历史盘点.RowHeadersWidth = 21;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            this.dgv_历史盘点.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_历史盘点.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_历史盘点.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_历史盘点_RowPostPaint);
            this.dgv_历史盘点.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_历史盘点_CellValueChanged);
            // 
            // FNUM
            // 
            this.FNUM.Name = "FNUM";
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.FNUM.DefaultCellStyle = dataGridViewCellStyle5;
            this.FNUM.HeaderText = "FNUM";
            this.FNUM.ReadOnly = true;
            this.FNUM.Width = 85;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "FBillNo";
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.HeaderText = "FBillNo";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 100;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "FItemID";
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn2.HeaderText = "FItemID";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 70;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "FName";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn3.HeaderText = "FName";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "FBrand";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn4.HeaderText = "FBrand";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 120;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "FSpec";
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn5.HeaderText = "FSpecification";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 120;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "FUdNum";
            dataGridViewCellStyle6.Format = "N2";
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn6.HeaderText = "FUdNum";
            this.dataGridViewTextBoxColumn6.MaxInputLength = 10;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 70;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "FUdPrice";
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn7.HeaderText = "FUdPrice";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 80;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "FUdJine";
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn8.HeaderText = "FamountSale";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 100;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "FCheckMemo";
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn9.HeaderText = "FSummary";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 100;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "FLimitQty";
            dataGridViewCellStyle6.Format = "n2";
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn10.HeaderText = "FBegBalanceCount";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 70;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "FOrderPrice";
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn11.HeaderText = "FBegBalancePrice";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 80;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "FOrderAmount";
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn12.HeaderText = "F_frameworkagreementno";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 100;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "FPrice";
            dataGridViewCellStyle6.Format = "N2";
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn13.HeaderText = "FBegBalanceAmount";
            this.dataGridViewTextBoxColumn13.MaxInputLength = 10;
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 80;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "FStockQty";
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn14.HeaderText = "FTotalStockQty";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 80;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "FAmount";
            this.dataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn15.HeaderText = "FTotalCost";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 80;
            // 
            // FNUM_当前
            // 
            this.FNUM_当前.Name = "FNUM_当前";
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.FNUM_当前.DefaultCellStyle = dataGridViewCellStyle3;
            this.FNUM_当前.HeaderText = "FCheckQty";
            this.FNUM_当前.MaxInputLength = 10;
            this.FNUM_当前.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FNUM_当前.ToolTipText = "点数";
            this.FNUM_当前.ReadOnly = true;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.FNUM_当前.Width = 70;
            // 
            // 文本列
            // 
            this.文本列.Name = "文本列";
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.文本列.DefaultCellStyle = dataGridViewCellStyle5;
            this.文本列.HeaderText = "文本列";
            this.文本列.ToolTipText = "盘点数";
            this.文本列.ReadOnly = true;
            this.文本列.Width = 70;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "FBatchNo";
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn16.HeaderText = "FBatchNo";
            this.dataGridViewTextBoxColumn16.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 70;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "FCheckDate";
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn17.HeaderText = "FCheckDate";
            this.dataGridViewTextBoxColumn17.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 120;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "FSupID";
            this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn18.HeaderText = "FSupID";
            this.dataGridViewTextBoxColumn18.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 110;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "FSuppName";
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn19.HeaderText = "FSuppName";
            this.dataGridViewTextBoxColumn19.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Width = 110;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "FWarehouseName";
            this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn20.HeaderText = "FWarehouseName";
            this.dataGridViewTextBoxColumn20.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Width = 80;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "FCheckType";
            this.dataGridViewTextBoxColumn21.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn21.HeaderText = "FCheckType";
            this.dataGridViewTextBoxColumn21.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Width = 60;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "F_ests_version";
            this.dataGridViewTextBoxColumn22.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn22.HeaderText = "F_ests_version";
            this.dataGridViewTextBoxColumn22.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Visible = false;
            this.dataGridViewTextBoxColumn22.Width = 100;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "F_ests_check_qty";
            this.dataGridViewTextBoxColumn23.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn23.HeaderText = "F_ests_check_qty";
            this.dataGridViewTextBoxColumn23.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Width = 80;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.DataPropertyName = "F_ests_check_amount";
            this.dataGridViewTextBoxColumn24.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn24.HeaderText = "F_ests_check_amount";
            this.dataGridViewTextBoxColumn24.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.Visible = false;
            this.dataGridViewTextBoxColumn24.Width = 100;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "F_ests_frist_in_time";
            this.dataGridViewTextBoxColumn25.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn25.HeaderText = "F_ests_frist_in_time";
            this.dataGridViewTextBoxColumn25.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.Visible = false;
            this.dataGridViewTextBoxColumn25.Width = 120;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "F_ests_sales_price";
            this.dataGridViewTextBoxColumn26.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn26.HeaderText = "F_ests_sales_price";
            this.dataGridViewTextBoxColumn26.ToolTipText = "盘点数";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            this.dataGridViewTextBoxColumn26.Width = 80;
            // 
            // Frm_简易盘点
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(985, 689);
            this.Controls.Add(this.PAN_bg);
            this.Controls.Add(this.pAN_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Frm_简易盘点";
            this.Text = "简易盘点";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_简易盘点_FormClosed);
            this.Load += new System.EventHandler(this.Frm_简易盘点_Load);
            this.Shown += new System.EventHandler(this.Frm_简易盘点_Shown);
            this.PAN_bg.ResumeLayout(false);
            this.pAN_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_当前盘点)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_历史盘点)).EndInit();
            this.pANEL_Back.ResumeLayout(false);
            this.pANEL_Back.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private DevComponents.DotNetBar.PanelEx PAN_bg;
        private DevComponents.DotNetBar.TabStrip tabStrip1;
        private DevComponents.DotNetBar.TabItem tA_比对表格;
        private DevComponents.DotNetBar.PanelEx pAN_图片;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Common.GoodsTree tree_商品;
        private DevComponents.DotNetBar.PanelEx pAN_Main;
        private DevComponents.DotNetBar.PanelEx pANEL_Back;
        private Frame.MyControls.dgvToolButton btn_Current_inventory_Excel;
        private Frame.MyControls.dgvBasicUIForRuntime dgv_当前盘点;
        private Frame.MyControls.dgvBasicUIForRuntime dgv_历史盘点;
        private DevComponents.DotNetBar.Controls.ProgressBarX Prg_盘点;
        private DevComponents.DotNetBar.LabelX Lbl_总件数;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_条码;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_商品;
        private DevComponents.DotNetBar.LabelX Lbl_盘点件数;
        private DevComponents.DotNetBar.LabelX Lbl_缺货件数;
        private DevComponents.DotNetBar.LabelX Lbl_异常件数;
        private Frame.TextBoxLine txt_品号;
        private Frame.TextBoxLine txt_品名;
        private Frame.TextBoxLine txt_规格;
        private Frame.TextBoxLine txt_零售价;
        private Frame.TextBoxLine txt_零售金额;
        private Frame.TextBoxLine txt_当前库存;
        private Frame.TextBoxLine txt_盘点数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNUM_当前;
        private System.Windows.Forms.DataGridViewTextBoxColumn 文本列;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.PictureBox pic_商品;
        private DevComponents.DotNetBar.ButtonX btn_GoFinancePort;
        private System.Windows.Forms.CheckBox ckb_checkbookingstyle;
    }
}
#pragma warning restore 1591
