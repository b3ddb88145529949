/*
 * Scans every supplier row returned by Common.CheckData.Get_所有供应商 and asks
 * Common.CheckData.Check_预付 to check each one's 预付款 and 期初预付额. Rows where the check returns false
 * are collected into the upper grid. The one button is a state machine keyed on its own text: 搜  索
 * sets up and starts the scan, 暂停 and 继续 flip _bl_执行, and 生成最新异常单 resets everything. The scan loop
 * calls Application.DoEvents on each row, so a pause click is handled inside the loop, and _当前数组下标
 * remembers where to resume. Selecting a result row loads that supplier's prepayment records into
 * the lower grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Parameters;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Finance
{
    public class FrmQ_查询异常预付 : FrmBaseFrame
    {
        private IContainer components;
        private DataGridViewX dgv_往来;
        private DataGridViewX dgv_预付差异;
        private PanelEx pl_进度条;
        private LabelX lb_检索位置;
        private System.Windows.Forms.Button btn_控制进度条;
        private System.Windows.Forms.Label label1;
        private TextBoxX txt_顾客ID;
        private ProgressBarX progressBar;
        /// <summary>
        /// Index of the next supplier row to check. It survives a pause, so 继续 resumes from here,
        /// and it is reset to 0 only by Clear_变量.
        /// </summary>
        private int _当前数组下标;
        /// <summary>
        /// Supplier source rows for the current scan. Null means no scan is set up, and
        /// Check_应付与统计应付 then returns at once.
        /// </summary>
        private DataTable _dt_供应商预付;
        /// <summary>
        /// Rows that failed the check, bound to dgv_预付差异.
        /// </summary>
        private DataTable _dt_预付差异;
        private DataGridViewTextBoxColumn 记录ID;
        private DataGridViewTextBoxColumn 来往单位ID;
        private DataGridViewTextBoxColumn 日期_往来记录;
        private DataGridViewTextBoxColumn 票号;
        private DataGridViewTextBoxColumn 票据来源;
        private DataGridViewTextBoxColumn 记录类型;
        private DataGridViewTextBoxColumn 付款额;
        private DataGridViewTextBoxColumn 收款额;
        private DataGridViewTextBoxColumn 操作员_往来记录;
        private DataGridViewTextBoxColumn 供应商ID;
        private DataGridViewTextBoxColumn 供应商名称;
        private DataGridViewTextBoxColumn 预付款;
        private DataGridViewTextBoxColumn 期初预付额;
        private DataGridViewTextBoxColumn 统计预付款;
        /// <summary>
        /// Read before every row of the scan; the 暂停 click sets it false and the loop breaks on its
        /// next pass.
        /// </summary>
        private bool _bl_执行;

        public FrmQ_查询异常预付()
        {
            this.InitializeComponent();
            this._bl_执行 = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The result grid docks at the top and the detail grid fills the space below it. The
        /// result grid's SelectionChanged is wired to the detail refresh, and the button's Click is
        /// wired to the state machine.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_往来 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.记录ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.来往单位ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.日期_往来记录 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.票号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.票据来源 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.记录类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.付款额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.收款额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.操作员_往来记录 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_预付差异 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.pl_进度条 = new DevComponents.DotNetBar.PanelEx();
            this.lb_检索位置 = new DevComponents.DotNetBar.LabelX();
            this.btn_控制进度条 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_顾客ID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.供应商ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应商名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.预付款 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.期初预付额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.统计预付款 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_往来)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_预付差异)).BeginInit();
            this.pl_进度条.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(658, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(568, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(658, 40);
            this.lb_Caption.Text = "";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.dgv_往来);
            this.panel_Main.Controls.Add(this.dgv_预付差异);
            this.panel_Main.Controls.Add(this.pl_进度条);
            this.panel_Main.Size = new System.Drawing.Size(658, 393);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // dgv_往来
            // 
            this.dgv_往来.AllowUserToAddRows = false;
            this.dgv_往来.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_往来.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_往来.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_往来.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.记录ID,
            this.来往单位ID,
            this.日期_往来记录,
            this.票号,
            this.票据来源,
            this.记录类型,
            this.付款额,
            this.收款额,
            this.操作员_往来记录});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("", 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_往来.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_往来.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_往来.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgv_往来.Location = new System.Drawing.Point(0, 204);
            this.dgv_往来.MultiSelect = false;
            this.dgv_往来.Name = "dgv_往来";
            this.dgv_往来.ReadOnly = true;
            this.dgv_往来.RowHeadersWidth = 25;
            this.dgv_往来.RowTemplate.Height = 23;
            this.dgv_往来.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_往来.Size = new System.Drawing.Size(658, 189);
            this.dgv_往来.TabIndex = 101;
            // 
            // 记录ID
            // 
            this.记录ID.DataPropertyName = "记录ID";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.记录ID.DefaultCellStyle = dataGridViewCellStyle3;
            this.记录ID.HeaderText = "记录ID";
            this.记录ID.Name = "记录ID";
            this.记录ID.ReadOnly = true;
            this.记录ID.Visible = false;
            // 
            // 来往单位ID
            // 
            this.来往单位ID.DataPropertyName = "";
            this.来往单位ID.HeaderText = "";
            this.来往单位ID.Name = "来往单位ID";
            this.来往单位ID.ReadOnly = true;
            this.来往单位ID.Visible = false;
            // 
            // 日期_往来记录
            // 
            this.日期_往来记录.DataPropertyName = "";
            dataGridViewCellStyle4.Format = "";
            this.日期_往来记录.DefaultCellStyle = dataGridViewCellStyle4;
            this.日期_往来记录.HeaderText = "";
            this.日期_往来记录.Name = "日期_往来记录";
            this.日期_往来记录.ReadOnly = true;
            this.日期_往来记录.Width = 80;
            // 
            // 票号
            // 
            this.票号.DataPropertyName = "票号";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.票号.DefaultCellStyle = dataGridViewCellStyle5;
            this.票号.HeaderText = "票号";
            this.票号.Name = "票号";
            this.票号.ReadOnly = true;
            // 
            // 票据来源
            // 
            this.票据来源.DataPropertyName = "";
            this.票据来源.HeaderText = "";
            this.票据来源.Name = "票据来源";
            this.票据来源.ReadOnly = true;
            this.票据来源.Width = 70;
            // 
            // 记录类型
            // 
            this.记录类型.DataPropertyName = "记录类型";
            this.记录类型.HeaderText = "记录类型";
            this.记录类型.Name = "记录类型";
            this.记录类型.ReadOnly = true;
            this.记录类型.Width = 70;
            // 
            // 付款额
            // 
            this.付款额.DataPropertyName = "";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "";
            this.付款额.DefaultCellStyle = dataGridViewCellStyle6;
            this.付款额.HeaderText = "";
            this.付款额.Name = "付款额";
            this.付款额.ReadOnly = true;
            // 
            // 收款额
            // 
            this.收款额.DataPropertyName = "";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "";
            this.收款额.DefaultCellStyle = dataGridViewCellStyle7;
            this.收款额.HeaderText = "";
            this.收款额.Name = "收款额";
            this.收款额.ReadOnly = true;
            // 
            // 操作员_往来记录
            // 
            this.操作员_往来记录.DataPropertyName = "";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.操作员_往来记录.DefaultCellStyle = dataGridViewCellStyle8;
            this.操作员_往来记录.HeaderText = "";
            this.操作员_往来记录.Name = "操作员_往来记录";
            this.操作员_往来记录.ReadOnly = true;
            this.操作员_往来记录.Width = 70;
            // 
            // dgv_预付差异
            // 
            this.dgv_预付差异.AllowUserToAddRows = false;
            this.dgv_预付差异.AllowUserToDeleteRows = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("", 10.5F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_预付差异.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv_预付差异.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_预付差异.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.供应商ID,
            this.供应商名称,
            this.预付款,
            this.期初预付额,
            this.统计预付款});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("", 10.5F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_预付差异.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgv_预付差异.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgv_预付差异.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgv_预付差异.Location = new System.Drawing.Point(0, 35);
            this.dgv_预付差异.MultiSelect = false;
            this.dgv_预付差异.Name = "dgv_预付差异";
            this.dgv_预付差异.ReadOnly = true;
            this.dgv_预付差异.RowHeadersWidth = 25;
            this.dgv_预付差异.RowTemplate.Height = 23;
            this.dgv_预付差异.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_预付差异.Size = new System.Drawing.Size(658, 169);
            this.dgv_预付差异.TabIndex = 100;
            this.dgv_预付差异.SelectionChanged += new System.EventHandler(this.dgv_应收差异_SelectionChanged);
            // 
            // pl_进度条
            // 
            this.pl_进度条.CanvasColor = System.Drawing.SystemColors.Control;
            this.pl_进度条.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pl_进度条.Controls.Add(this.lb_检索位置);
            this.pl_进度条.Controls.Add(this.btn_控制进度条);
            this.pl_进度条.Controls.Add(this.label1);
            this.pl_进度条.Controls.Add(this.txt_顾客ID);
            this.pl_进度条.Controls.Add(this.progressBar);
            this.pl_进度条.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_进度条.Location = new System.Drawing.Point(0, 0);
            this.pl_进度条.Name = "pl_进度条";
            this.pl_进度条.Size = new System.Drawing.Size(658, 35);
            this.pl_进度条.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pl_进度条.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pl_进度条.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pl_进度条.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pl_进度条.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pl_进度条.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pl_进度条.Style.GradientAngle = 90;
            this.pl_进度条.TabIndex = 99;
            // 
            // lb_检索位置
            // 
            this.lb_检索位置.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lb_检索位置.BackgroundStyle.Class = "";
            this.lb_检索位置.Location = new System.Drawing.Point(473, 7);
            this.lb_检索位置.Name = "lb_检索位置";
            this.lb_检索位置.Size = new System.Drawing.Size(185, 23);
            this.lb_检索位置.TabIndex = 2;
            // 
            // btn_控制进度条
            // 
            this.btn_控制进度条.Location = new System.Drawing.Point(235, 8);
            this.btn_控制进度条.Name = "btn_控制进度条";
            this.btn_控制进度条.Size = new System.Drawing.Size(91, 23);
            this.btn_控制进度条.TabIndex = 1;
            this.btn_控制进度条.Text = "搜  索";
            this.btn_控制进度条.UseVisualStyleBackColor = true;
            this.btn_控制进度条.Click += new System.EventHandler(this.btn_控制进度条_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 110;
            this.label1.Text = "";
            // 
            // txt_顾客ID
            // 
            this.txt_顾客ID.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txt_顾客ID.Border.Class = "";
            this.txt_顾客ID.FocusHighlightEnabled = true;
            this.txt_顾客ID.Location = new System.Drawing.Point(85, 7);
            this.txt_顾客ID.Name = "txt_顾客ID";
            this.txt_顾客ID.Size = new System.Drawing.Size(144, 23);
            this.txt_顾客ID.TabIndex = 109;
            this.txt_顾客ID.WatermarkText = "";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.progressBar.BackgroundStyle.Class = "";
            this.progressBar.Location = new System.Drawing.Point(332, 5);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(135, 26);
            this.progressBar.TabIndex = 0;
            // 
            // 供应商ID
            // 
            this.供应商ID.DataPropertyName = "供应商ID";
            this.供应商ID.HeaderText = "供应商ID";
            this.供应商ID.Name = "供应商ID";
            this.供应商ID.ReadOnly = true;
            // 
            // 供应商名称
            // 
            this.供应商名称.DataPropertyName = "供应商名称";
            this.供应商名称.HeaderText = "供应商名称";
            this.供应商名称.Name = "供应商名称";
            this.供应商名称.ReadOnly = true;
            // 
            // 预付款
            // 
            this.预付款.DataPropertyName = "预付款";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "";
            this.预付款.DefaultCellStyle = dataGridViewCellStyle11;
            this.预付款.HeaderText = "预付款";
            this.预付款.Name = "预付款";
            this.预付款.ReadOnly = true;
            // 
            // 期初预付额
            // 
            this.期初预付额.DataPropertyName = "期初预付额";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "";
            this.期初预付额.DefaultCellStyle = dataGridViewCellStyle12;
            this.期初预付额.HeaderText = "期初预付额";
            this.期初预付额.Name = "期初预付额";
            this.期初预付额.ReadOnly = true;
            this.期初预付额.Width = 90;
            // 
            // 统计预付款
            // 
            this.统计预付款.DataPropertyName = "统计预付款";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "";
            this.统计预付款.DefaultCellStyle = dataGridViewCellStyle13;
            this.统计预付款.HeaderText = "统计预付款";
            this.统计预付款.Name = "统计预付款";
            this.统计预付款.ReadOnly = true;
            // 
            // FrmQ_查询异常预付
            // 
            this.ClientSize = new System.Drawing.Size(658, 433);
            this.Font = new System.Drawing.Font("", 10.5F);
            this.Name = "FrmQ_查询异常预付";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmQ_查询异常预付_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_往来)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_预付差异)).EndInit();
            this.pl_进度条.ResumeLayout(false);
            this.pl_进度条.PerformLayout();
            this.ResumeLayout(false);
        }

        private void FrmQ_查询异常预付_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the designer columns appear, and each one binds
            // through its DataPropertyName.
            this.dgv_往来.AutoGenerateColumns = this.dgv_预付差异.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 开始搜素过程
        /// 搜索出当异常应付
        /// </summary>
        private void Star_搜素异常应付()
        {
            // A blank box stops the search with a message, so the scan never starts.
            if (this.txt_顾客ID.Text.Trim() == "" && DataType.strToInt(this.txt_顾客ID.Text.Trim()) <= 0)
            {
                MessageBox.Show("");
                return;
            }
            this.txt_顾客ID.Enabled = false;
            this._dt_供应商预付 = (DataTable)Common.CheckData.Get_所有供应商();
            if (this._dt_供应商预付 == null)
            {
                return;
            }
            progressBar.Minimum = 0;
            // One step per supplier row, so the bar reaches Maximum only after the last row is
            // processed.
            progressBar.Maximum = this._dt_供应商预付.Rows.Count;
            progressBar.Step = 1;

            this._dt_预付差异 = new DataTable();
            this._dt_预付差异.Columns.Add("供应商ID", Type.GetType("System.String"));
            this._dt_预付差异.Columns.Add("供应商名称", Type.GetType("System.String"));
            this._dt_预付差异.Columns.Add("预付款", Type.GetType("System.Decimal"));
            this._dt_预付差异.Columns.Add("统计预付款", Type.GetType("System.Decimal"));
            this.dgv_预付差异.DataSource = this._dt_预付差异;
        }

        #region   "控制过程"

        /// <summary>
        /// 比较显示结果 ,一级控制函数
        /// </summary>
        private void Check_应付与统计应付()
        {
            // Walks the supplier rows from _当前数组下标 onward. A positive number in the box sets a
            // starting supplier ID, and rows are collected as they fail Check_预付.
            int i_顾客个数;
            decimal deci_统计应付额;
            int i;
            decimal deci_账面应付额, deci_总销售额;
            i_顾客个数 = DataType.strToInt(this.txt_顾客ID.Text.Trim());

            deci_统计应付额 = 0;
            if (this._dt_供应商预付 == null)
            {
                return;
            }
            for (i = this._当前数组下标; i < this._dt_供应商预付.Rows.Count; i++)
            {
                // Pumps pending UI messages so a 暂停 click can run while the loop is going.
                Application.DoEvents();
                if (!this._bl_执行)
                {
                    break;
                }
                // The start-ID filter applies only until the first row is processed. For example,
                // with 50 in the box and IDs 10, 20, 50, 60, rows 0 and 1 are skipped and row 2 is
                // checked. _当前数组下标 then becomes 3, and row 3 is checked with no filter.
                if (i_顾客个数 > 0 && this._当前数组下标 < 1)
                {
                    if (DataType.int_from_obj(this._dt_供应商预付.Rows[i]["供应商ID"]) < i_顾客个数)
                    {
                        continue;
                    }
                    this.progressBar.Value = i;
                }

                this.lb_检索位置.Text = "检索结束 : 供应商ID(" + this._dt_供应商预付.Rows[i]["供应商ID"].ToString();
                deci_账面应付额 = DataType.decimal_from_obj(this._dt_供应商预付.Rows[i]["预付款"]);
                deci_总销售额 = DataType.decimal_from_obj(this._dt_供应商预付.Rows[i]["期初预付额"]);

                // deci_统计应付额 is passed by ref, so the value Check_预付 leaves in it is the one
                // stored in the result row.
                if (!Common.CheckData.Check_预付(this._dt_供应商预付.Rows[i]["供应商ID"].ToString(), deci_账面应付额, deci_总销售额, ref deci_统计应付额))
                {
                    this.Add_异常应付(i, deci_统计应付额);
                }
                this.progressBar.Value = i + 1;
                // Progress and resume index advance together, so a pause after this row resumes at
                // the next one.
                this._当前数组下标 = i + 1;
            }

            // The button offers a reset only when the whole table has been processed; a paused run
            // leaves the text 继续.
            if (this.progressBar.Value == this.progressBar.Maximum)
            {
                this.btn_控制进度条.Text = "生成最新异常单";
                this.lb_检索位置.Text = "正在整理资料...";
            }
        }

        /// <summary>
        /// 添加异常应付
        /// </summary>
        /// <param name="i"></param>
        /// <param name="deci_统计应付额"></param>
        private void Add_异常应付(int i, decimal deci_统计应付额)
        {
            DataRow NewRow = this._dt_预付差异.NewRow();
            NewRow["供应商ID"] = this._dt_供应商预付.Rows[i]["供应商ID"];
            // The name column is filled from the source column 供应商简称.
            NewRow["供应商名称"] = this._dt_供应商预付.Rows[i]["供应商简称"];
            NewRow["预付款"] = this._dt_供应商预付.Rows[i]["预付款"];
            NewRow["统计预付款"] = deci_统计应付额;
            this._dt_预付差异.Rows.Add(NewRow);
        }
        #endregion

        #region  "控制键"

        private void btn_控制进度条_Click(object sender, EventArgs e)
        {
            switch (this.btn_控制进度条.Text)
            {
                case "搜  索":
                    this.Star_搜素异常应付();
                    // With zero suppliers, Maximum is 0 and already equals Value, so no scan
                    // starts.
                    if (this.progressBar.Value != this.progressBar.Maximum)
                    {
                        this._bl_执行 = true;
                        this.btn_控制进度条.Text = "暂停";
                        this.Check_应付与统计应付();
                    }
                    break;
                case "暂停":
                    this._bl_执行 = false;
                    this.btn_控制进度条.Text = "继续";
                    break;
                case "继续":
                    this._bl_执行 = true;
                    this.btn_控制进度条.Text = "暂停";
                    this.Check_应付与统计应付();
                    break;
                case "生成最新异常单":
                    Clear_变量();
                    this.btn_控制进度条.Text = "搜  索";
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 清除变量
        /// </summary>
        private void Clear_变量()
        {
            // Clears all scan state and unbinds both grids, so the next 搜  索 starts again from row
            // 0.
            this._dt_供应商预付 = null;
            this._当前数组下标 = 0;
            this.txt_顾客ID.Enabled = true;
            this.dgv_往来.DataSource = this.dgv_预付差异.DataSource = null;
            this.progressBar.Value = 0;
            this.lb_检索位置.Text = "";
            this._dt_预付差异 = null;
            this._bl_执行 = true;
        }

        #region 查看业务明细
        /// <summary>
        /// 查看单位业务明细1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_应收差异_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null once the grid is unbound, which happens during Clear_变量.
            if (dgv_预付差异.CurrentRow == null) { return; }
            string str_供应商ID = DataType.string_from_obj(dgv_预付差异.CurrentRow.Cells["供应商ID"].Value);
            ReFresh_顾客应收明细(str_供应商ID);
        }
        /// <summary>
        /// 查看单位业务明细2
        /// </summary>
        /// <param name="str_供应商ID"></param>
        private void ReFresh_顾客应收明细(string str_供应商ID)
        {
            if (str_供应商ID.Equals("")) { this.dgv_往来.DataSource = null; return; }

            // Doubling single quotes keeps the ID inside the quoted filter literal.
            DataSet dS = new db_YingSF_rec().Select_预付往来记录("供应商ID='" + str_供应商ID.Replace("'", "''") + "'");

            DataTable dT_明细 = null;
            if (dS != null)
            {
                // Only the first table of the returned data set is shown.
                dT_明细 = dS.Tables[0];
            }
            else { this.dgv_往来.DataSource = null; return; }

            this.dgv_往来.DataSource = dT_明细;
        }
        #endregion

    }
}
