/*
 * Lays out a two-tab wizard form: the first tab picks an Excel file and worksheet, and the second
 * shows a read-only grid.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar.Controls;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料 : FrmBaseFrame
    {
        public Frm_LoadExcel_商品资料()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The import and previous-step buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.btn_选择Excel文件位置 = new ButtonX();
            this.btn_导入数据 = new ButtonX();
            this.cb_ExcelWorkSheet = new ComboBoxEx();
            this.label3 = new Label();
            this.txt_Excel文件路径 = new TextBoxLine(this.components);
            this.label4 = new Label();
            this.btn_下一步 = new ButtonX();
            this.btn_上一步 = new ButtonX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new TabControlPanel();
            this.dgv_Main = new DataGridViewX();
            this.分类编号 = new DataGridViewTextBoxColumn();
            this.分类ID = new DataGridViewTextBoxColumn();
            this.商品分类 = new DataGridViewTextBoxColumn();
            this.品名 = new DataGridViewTextBoxColumn();
            this.规格 = new DataGridViewTextBoxColumn();
            this.单位 = new DataGridViewTextBoxColumn();
            this.售价 = new DataGridViewTextBoxColumn();
            this.参考售价1 = new DataGridViewTextBoxColumn();
            this.参考售价2 = new DataGridViewTextBoxColumn();
            this.参考售价3 = new DataGridViewTextBoxColumn();
            this.普通限价 = new DataGridViewTextBoxColumn();
            this.商品折扣 = new DataGridViewTextBoxColumn();
            this.最低限价 = new DataGridViewTextBoxColumn();
            this.默认进价 = new DataGridViewTextBoxColumn();
            this.特价 = new DataGridViewTextBoxColumn();
            this.品牌 = new DataGridViewTextBoxColumn();
            this.预警下限 = new DataGridViewTextBoxColumn();
            this.商品备注 = new DataGridViewTextBoxColumn();
            this.拼音码 = new DataGridViewTextBoxColumn();
            this.条码 = new DataGridViewTextBoxColumn();
            this.不计算库存 = new DataGridViewTextBoxColumn();
            this.开启序列号 = new DataGridViewTextBoxColumn();
            this.商家编码 = new DataGridViewTextBoxColumn();
            this.tabItem_第二步 = new TabItem(this.components);
            this.tabControlPanel2 = new TabControlPanel();
            this.labelX1 = new LabelX();
            this.btn_查看模板 = new ButtonX();
            this.panelEx1 = new PanelEx();
            this.labelX4 = new LabelX();
            this.tabItem_第一步 = new TabItem(this.components);
            this.txt_合计 = new TextBoxLine(this.components);
            this.lb_合计 = new Label();
            this.btn_全选 = new ButtonX();
            this.btn_全不选 = new ButtonX();
            this.btn_选择分类 = new ButtonX();
            this.lb_商品分类提示 = new Label();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new Size(848, 53);
            this.panel_Top.Style.Alignment = StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = Color.White;
            this.panel_Top.Style.BackColor2.Color = Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel_Close.Dock = DockStyle.None;
            this.panel_Close.Location = new Point(2496, 3);
            this.panel_Close.Size = new Size(124, 53);
            // 
            // btn_导航
            // 
            this.btn_导航.Size = new Size(34, 39);
            // 
            // btn_Close
            // 
            this.btn_Close.Size = new Size(116, 39);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new Size(848, 53);
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.lb_商品分类提示);
            this.panel_Main.Controls.Add(this.lb_合计);
            this.panel_Main.Controls.Add(this.txt_合计);
            this.panel_Main.Controls.Add(this.tabControl1);
            this.panel_Main.Controls.Add(this.btn_选择分类);
            this.panel_Main.Controls.Add(this.btn_导入数据);
            this.panel_Main.Controls.Add(this.btn_全不选);
            this.panel_Main.Controls.Add(this.btn_全选);
            this.panel_Main.Controls.Add(this.btn_上一步);
            this.panel_Main.Controls.Add(this.btn_下一步);
            this.panel_Main.Location = new Point(0, 53);
            this.panel_Main.Size = new Size(848, 426);
            this.panel_Main.Style.Alignment = StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // btn_选择Excel文件位置
            // 
            this.btn_选择Excel文件位置.AccessibleRole = AccessibleRole.PushButton;
            this.btn_选择Excel文件位置.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_选择Excel文件位置.Location = new Point(700, 19);
            this.btn_选择Excel文件位置.Name = "btn_选择Excel文件位置";
            this.btn_选择Excel文件位置.Size = new Size(60, 23);
            this.btn_选择Excel文件位置.TabIndex = 8;
            this.btn_选择Excel文件位置.Click += new EventHandler(this.btn_选择Excel文件位置_Click);
            // 
            // btn_导入数据
            // 
            this.btn_导入数据.AccessibleRole = AccessibleRole.PushButton;
            this.btn_导入数据.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_导入数据.Enabled = false;
            this.btn_导入数据.Location = new Point(741, 393);
            this.btn_导入数据.Name = "btn_导入数据";
            this.btn_导入数据.Size = new Size(87, 22);
            this.btn_导入数据.TabIndex = 8;
            this.btn_导入数据.Click += new EventHandler(this.btn_导入数据_Click);
            // 
            // cb_ExcelWorkSheet
            // 
            this.cb_ExcelWorkSheet.DrawMode = DrawMode.OwnerDrawFixed;
            this.cb_ExcelWorkSheet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ExcelWorkSheet.FormattingEnabled = true;
            this.cb_ExcelWorkSheet.ItemHeight = 17;
            this.cb_ExcelWorkSheet.Location = new Point(174, 63);
            this.cb_ExcelWorkSheet.Name = "cb_ExcelWorkSheet";
            this.cb_ExcelWorkSheet.Size = new Size(300, 23);
            this.cb_ExcelWorkSheet.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cb_ExcelWorkSheet.TabIndex = 77;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(84, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 14);
            this.label3.TabIndex = 78;
            // 
            // txt_Excel文件路径
            // 
            this.txt_Excel文件路径.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_Excel文件路径.BackColor = Color.FromArgb(227, 239, 255);
            this.txt_Excel文件路径.Border.BorderBottom = eStyleBorderType.Solid;
            this.txt_Excel文件路径.Border.BorderBottomColor = Color.FromArgb(0, 0, 0);
            this.txt_Excel文件路径.Border.BorderBottomWidth = 1;
            this.txt_Excel文件路径.ForeColor = Color.FromArgb(0, 0, 0);
            this.txt_Excel文件路径.Location = new Point(177, 26);
            this.txt_Excel文件路径.Name = "txt_Excel文件路径";
            this.txt_Excel文件路径.ReadOnly = true;
            this.txt_Excel文件路径.Size = new Size(517, 17);
            this.txt_Excel文件路径.TabIndex = 80;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(84, 70);
            this.label4.Name = "label4";
            this.label4.Size = new Size(91, 14);
            this.label4.TabIndex = 78;
            // 
            // btn_下一步
            // 
            this.btn_下一步.AccessibleRole = AccessibleRole.PushButton;
            this.btn_下一步.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_下一步.Location = new Point(648, 393);
            this.btn_下一步.Name = "btn_下一步";
            this.btn_下一步.Size = new Size(87, 22);
            this.btn_下一步.TabIndex = 8;
            this.btn_下一步.Click += new EventHandler(this.btn_下一步_Click);
            // 
            // btn_上一步
            // 
            this.btn_上一步.AccessibleRole = AccessibleRole.PushButton;
            this.btn_上一步.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_上一步.Enabled = false;
            this.btn_上一步.Location = new Point(555, 393);
            this.btn_上一步.Name = "btn_上一步";
            this.btn_上一步.Size = new Size(87, 22);
            this.btn_上一步.TabIndex = 8;
            this.btn_上一步.Click += new EventHandler(this.btn_上一步_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.BackColor = Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.FixedTabSize = new Size(0, 1);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new Size(848, 370);
            this.tabControl1.Style = eTabStripStyle.Office2007Dock;
            this.tabControl1.TabIndex = 81;
            this.tabControl1.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem_第一步);
            this.tabControl1.Tabs.Add(this.tabItem_第二步);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.dgv_Main);
            this.tabControlPanel3.Dock = DockStyle.Fill;
            this.tabControlPanel3.Location = new Point(0, 4);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new Padding(1);
            this.tabControlPanel3.Size = new Size(848, 366);
            this.tabControlPanel3.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            this.tabControlPanel3.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            this.tabControlPanel3.Style.Border = eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            this.tabControlPanel3.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem_第二步;
            // 
            // dgv_Main
            // 
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.dgv_Main.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Main.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] {
            this.分类编号,
            this.分类ID,
            this.商品分类,
            this.品名,
            this.规格,
            this.单位,
            this.售价,
            this.参考售价1,
            this.参考售价2,
            this.参考售价3,
            this.普通限价,
            this.商品折扣,
            this.最低限价,
            this.默认进价,
            this.特价,
            this.品牌,
            this.预警下限,
            this.商品备注,
            this.拼音码,
            this.条码,
            this.不计算库存,
            this.开启序列号,
            this.商家编码});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv_Main.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.GridColor = Color.FromArgb(208, 215, 229);
            this.dgv_Main.Location = new Point(1, 1);
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.ReadOnly = true;
            this.dgv_Main.RowHeadersWidth = 25;
            this.dgv_Main.RowTemplate.Height = 23;
            this.dgv_Main.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgv_Main.Size = new Size(846, 364);
            this.dgv_Main.StandardTab = true;
            this.dgv_Main.TabIndex = 79;
            this.dgv_Main.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_Main_RowPostPaint);
            // 
            // 分类编号
            // 
            this.分类编号.DataPropertyName = "分类编号";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.分类编号.DefaultCellStyle = dataGridViewCellStyle3;
            this.分类编号.HeaderText = "分类编号";
            this.分类编号.Name = "分类编号";
            this.分类编号.ReadOnly = true;
            // 
            // 分类ID
            // 
            this.分类ID.DataPropertyName = "分类ID";
            this.分类ID.HeaderText = "分类ID";
            this.分类ID.Name = "分类ID";
            this.分类ID.ReadOnly = true;
            this.分类ID.Visible = false;
            // 
            // 商品分类
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.商品分类.DefaultCellStyle = dataGridViewCellStyle4;
            this.商品分类.Name = "商品分类";
            this.商品分类.ReadOnly = true;
            // 
            // 品名
            // 
            this.品名.DataPropertyName = "品名";
            this.品名.HeaderText = "品名";
            this.品名.Name = "品名";
            this.品名.ReadOnly = true;
            this.品名.Width = 160;
            // 
            // 规格
            // 
            this.规格.DataPropertyName = "规格";
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            this.规格.ReadOnly = true;
            this.规格.Width = 70;
            // 
            // 单位
            // 
            this.单位.DataPropertyName = "单位";
            this.单位.HeaderText = "单位";
            this.单位.Name = "单位";
            this.单位.ReadOnly = true;
            this.单位.Width = 42;
            // 
            // 售价
            // 
            this.售价.DataPropertyName = "售价";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.售价.DefaultCellStyle = dataGridViewCellStyle5;
            this.售价.HeaderText = "售价";
            this.售价.Name = "售价";
            this.售价.ReadOnly = true;
            this.售价.Width = 75;
            // 
            // 参考售价1
            // 
            this.参考售价1.DataPropertyName = "参考售价1";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.参考售价1.DefaultCellStyle = dataGridViewCellStyle6;
            this.参考售价1.Name = "参考售价1";
            this.参考售价1.ReadOnly = true;
            this.参考售价1.Width = 75;
            // 
            // 参考售价2
            // 
            this.参考售价2.DataPropertyName = "参考售价2";
            this.参考售价2.HeaderText = "参考售价2";
            this.参考售价2.Name = "参考售价2";
            this.参考售价2.ReadOnly = true;
            // 
            // 参考售价3
            // 
            this.参考售价3.DataPropertyName = "参考售价3";
            this.参考售价3.HeaderText = "参考售价3";
            this.参考售价3.Name = "参考售价3";
            this.参考售价3.ReadOnly = true;
            // 
            // 普通限价
            // 
            this.普通限价.DataPropertyName = "普通限价";
            this.普通限价.HeaderText = "普通限价";
            this.普通限价.Name = "普通限价";
            this.普通限价.ReadOnly = true;
            // 
            // 商品折扣
            // 
            this.商品折扣.DataPropertyName = "商品折扣";
            this.商品折扣.HeaderText = "商品折扣";
            this.商品折扣.Name = "商品折扣";
            this.商品折扣.ReadOnly = true;
            // 
            // 最低限价
            // 
            this.最低限价.DataPropertyName = "最低限价";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.最低限价.DefaultCellStyle = dataGridViewCellStyle7;
            this.最低限价.HeaderText = "最低限价";
            this.最低限价.Name = "最低限价";
            this.最低限价.ReadOnly = true;
            this.最低限价.Width = 75;
            // 
            // 默认进价
            // 
            this.默认进价.DataPropertyName = "默认进价";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.默认进价.DefaultCellStyle = dataGridViewCellStyle8;
            this.默认进价.HeaderText = "默认进价";
            this.默认进价.Name = "默认进价";
            this.默认进价.ReadOnly = true;
            this.默认进价.Width = 75;
            // 
            // 特价
            // 
            this.特价.DataPropertyName = "特价";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.特价.DefaultCellStyle = dataGridViewCellStyle9;
            this.特价.HeaderText = "特价";
            this.特价.Name = "特价";
            this.特价.ReadOnly = true;
            this.特价.Width = 75;
            // 
            // 品牌
            // 
            this.品牌.DataPropertyName = "品牌";
            this.品牌.HeaderText = "品牌";
            this.品牌.Name = "品牌";
            this.品牌.ReadOnly = true;
            // 
            // 预警下限
            // 
            this.预警下限.DataPropertyName = "预警下限";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.预警下限.DefaultCellStyle = dataGridViewCellStyle10;
            this.预警下限.HeaderText = "预警下限";
            this.预警下限.Name = "预警下限";
            this.预警下限.ReadOnly = true;
            this.预警下限.Width = 70;
            // 
            // 商品备注
            // 
            this.商品备注.DataPropertyName = "商品备注";
            this.商品备注.HeaderText = "商品备注";
            this.商品备注.Name = "商品备注";
            this.商品备注.ReadOnly = true;
            // 
            // 拼音码
            // 
            this.拼音码.DataPropertyName = "拼音码";
            this.拼音码.HeaderText = "拼音码";
            this.拼音码.Name = "拼音码";
            this.拼音码.ReadOnly = true;
            this.拼音码.Width = 55;
            // 
            // 条码
            // 
            this.条码.DataPropertyName = "条码";
            this.条码.HeaderText = "条码";
            this.条码.Name = "条码";
            this.条码.ReadOnly = true;
            // 
            // 不计算库存
            // 
            this.不计算库存.Name = "不计算库存";
            this.不计算库存.ReadOnly = true;
            // 
            // 开启序列号
            // 
            this.开启序列号.DataPropertyName = "开启序列号";
            this.开启序列号.HeaderText = "开启序列号";
            this.开启序列号.Name = "开启序列号";
            this.开启序列号.ReadOnly = true;
            // 
            // 商家编码
            // 
            this.商家编码.DataPropertyName = "商家编码";
            this.商家编码.HeaderText = "商家编码";
            this.商家编码.Name = "商家编码";
            this.商家编码.ReadOnly = true;
            // 
            // tabItem_第二步
            // 
            this.tabItem_第二步.AttachedControl = this.tabControlPanel3;
            this.tabItem_第二步.Name = "tabItem_第二步";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.labelX1);
            this.tabControlPanel2.Controls.Add(this.btn_查看模板);
            this.tabControlPanel2.Controls.Add(this.panelEx1);
            this.tabControlPanel2.Controls.Add(this.labelX4);
            this.tabControlPanel2.Controls.Add(this.label3);
            this.tabControlPanel2.Controls.Add(this.cb_ExcelWorkSheet);
            this.tabControlPanel2.Controls.Add(this.btn_选择Excel文件位置);
            this.tabControlPanel2.Controls.Add(this.txt_Excel文件路径);
            this.tabControlPanel2.Controls.Add(this.label4);
            this.tabControlPanel2.Dock = DockStyle.Fill;
            this.tabControlPanel2.Location = new Point(0, 4);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new Padding(1);
            this.tabControlPanel2.Size = new Size(848, 366);
            this.tabControlPanel2.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            this.tabControlPanel2.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            this.tabControlPanel2.Style.Border = eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            this.tabControlPanel2.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem_第一步;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new Point(42, 281);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(245, 20);
            this.labelX1.TabIndex = 86;
            this.labelX1.WordWrap = true;
            // 
            // btn_查看模板
            // 
            this.btn_查看模板.AccessibleRole = AccessibleRole.PushButton;
            this.btn_查看模板.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_查看模板.Location = new Point(592, 122);
            this.btn_查看模板.Name = "btn_查看模板";
            this.btn_查看模板.Size = new Size(97, 23);
            this.btn_查看模板.TabIndex = 85;
            this.btn_查看模板.Click += new EventHandler(this.btn_查看模板_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Location = new Point(42, 165);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(752, 100);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImagePosition = eBackgroundImagePosition.Tile;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 84;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = Color.Transparent;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.Location = new Point(7, 122);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(467, 25);
            this.labelX4.TabIndex = 83;
            this.labelX4.WordWrap = true;
            // 
            // tabItem_第一步
            // 
            this.tabItem_第一步.AttachedControl = this.tabControlPanel2;
            this.tabItem_第一步.Name = "tabItem_第一步";
            // 
            // txt_合计
            // 
            this.txt_合计.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_合计.BackColor = Color.FromArgb(175, 210, 255);
            this.txt_合计.Border.BorderBottom = eStyleBorderType.Solid;
            this.txt_合计.Border.BorderBottomColor = Color.FromArgb(0, 0, 0);
            this.txt_合计.Border.BorderBottomWidth = 1;
            this.txt_合计.ForeColor = Color.FromArgb(0, 0, 0);
            this.txt_合计.Location = new Point(380, 395);
            this.txt_合计.Name = "txt_合计";
            this.txt_合计.ReadOnly = true;
            this.txt_合计.Size = new Size(166, 17);
            this.txt_合计.TabIndex = 68;
            this.txt_合计.Visible = false;
            // 
            // lb_合计
            // 
            this.lb_合计.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lb_合计.AutoSize = true;
            this.lb_合计.BackColor = Color.Transparent;
            this.lb_合计.Location = new Point(339, 396);
            this.lb_合计.Name = "lb_合计";
            this.lb_合计.Size = new Size(35, 14);
            this.lb_合计.TabIndex = 69;
            this.lb_合计.TextAlign = ContentAlignment.MiddleRight;
            this.lb_合计.Visible = false;
            // 
            // btn_全选
            // 
            this.btn_全选.AccessibleRole = AccessibleRole.PushButton;
            this.btn_全选.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_全选.ColorTable = eButtonColor.OrangeWithBackground;
            this.btn_全选.Location = new Point(7, 394);
            this.btn_全选.Name = "btn_全选";
            this.btn_全选.Size = new Size(38, 20);
            this.btn_全选.TabIndex = 8;
            this.btn_全选.Visible = false;
            this.btn_全选.Click += new EventHandler(this.btn_全选_Click);
            // 
            // btn_全不选
            // 
            this.btn_全不选.AccessibleRole = AccessibleRole.PushButton;
            this.btn_全不选.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_全不选.ColorTable = eButtonColor.OrangeWithBackground;
            this.btn_全不选.Location = new Point(45, 394);
            this.btn_全不选.Name = "btn_全不选";
            this.btn_全不选.Size = new Size(50, 20);
            this.btn_全不选.TabIndex = 8;
            this.btn_全不选.Visible = false;
            this.btn_全不选.Click += new EventHandler(this.btn_全不选_Click);
            // 
            // btn_选择分类
            // 
            this.btn_选择分类.AccessibleRole = AccessibleRole.PushButton;
            this.btn_选择分类.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_选择分类.Location = new Point(95, 393);
            this.btn_选择分类.Name = "btn_选择分类";
            this.btn_选择分类.Size = new Size(104, 22);
            this.btn_选择分类.TabIndex = 8;
            this.btn_选择分类.Visible = false;
            this.btn_选择分类.Click += new EventHandler(this.btn_选择分类_Click);
            // 
            // lb_商品分类提示
            // 
            this.lb_商品分类提示.AutoSize = true;
            this.lb_商品分类提示.BackColor = Color.Transparent;
            this.lb_商品分类提示.ForeColor = Color.Red;
            this.lb_商品分类提示.Location = new Point(9, 375);
            this.lb_商品分类提示.Name = "lb_商品分类提示";
            this.lb_商品分类提示.Size = new Size(0, 12);
            this.lb_商品分类提示.TabIndex = 88;
            // 
            // Frm_LoadExcel_商品资料
            // 
            this.ClientSize = new Size(848, 479);
            this.Name = "Frm_LoadExcel_商品资料";
            this.FormClosed += new FormClosedEventHandler(this.Frm_LoadExcel_商品资料_FormClosed);
            this.Load += new EventHandler(this.Frm_LoadExcel_商品资料_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
