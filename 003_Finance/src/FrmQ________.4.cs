/*
 * Shows one customer's advance-receipt ledger records in a grid for a chosen date range, and lets
 * an operator with the right permission void a selected record. A caller sets the customer through
 * RefreshAll. Refresh_WangLai then builds a where-clause from the date picker, that ID and the
 * show-voided checkbox, binds the result, writes totals to txt_往来 and paints flagged rows red.
 * Changing the dates or the checkbox reruns that refresh. Voiding passes a chain of checks before
 * the shared kill routine runs, then raises Boiled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using System.Drawing;

using Frame;
using Common;
using DevComponents.DotNetBar;
using Parameters;

namespace Finance
{
    public class FrmQ_往来记录_预收 : FrmBaseFrame
    {
        #region  定义变量

        /// <summary>
        /// 顾客ID
        /// </summary>
        int _i_顾客ID;
        public delegate void BoiledEventHandler(object sender);
        /// <summary>
        /// Raised only after a void succeeds, with this form as sender, so the owner can reload
        /// dependent views.
        /// </summary>
        public event BoiledEventHandler Boiled;

        #endregion

        #region  窗体

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmQ_往来记录_预收()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        void FrmQ_往来记录_预收_Load(object sender, EventArgs e)
        {
            // Only the columns built in InitializeComponent appear; extra DataSet columns are not
            // added.
            dgv_往来.AutoGenerateColumns = false;
            // Replaces the designer's fixed range with the last month up to now each time the form
            // loads.
            date_往来日期._BeginDate = System.DateTime.Now.AddMonths(-1);
            date_往来日期._EndDate = System.DateTime.Now;
        }

        #endregion

        #region  自定义函数

        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshAll(int i_顾客ID)
        {
            // Stored before the refresh because Refresh_WangLai reads the field, not a parameter.
            _i_顾客ID = i_顾客ID;

            Refresh_WangLai();
        }

        /// <summary>
        /// 作废与往来记录关联项
        /// </summary>
        void InvalidateRecord()
        {
            if (dgv_往来.SelectedRows.Count < 1)
            {
                return;
            }

            // Reads the hidden 记录ID column, whose Name is GetString(8584); MultiSelect is off, so
            // at most one row is selected.
            string id = dgv_往来.SelectedRows[0].Cells[GetString(8584)].Value.ToString();
            if (id == "")
            {
                return;
            }

            // The record is reloaded from the business layer, so the checks below use stored
            // values rather than grid text.
            o_YingSF_rec record = (o_YingSF_rec)biz_YingSF_rec.Query_oByID(id );
            if (record == null)
            {
                return;
            }

            // The checks run in order: right, record source, already voided, then confirmation.
            // Each failure stops the void with nothing changed.
            if (biz_Right.os_NowOperatorRights.HaveRight(GetString(2084), GetString(15164)) == false)
            {
                MessageBox.Show(GetString(15182));
                return;
            }

            if (record.来源 != GetString(15300))
            {
                MessageBox.Show(GetString(15856));
                return;
            }

            if (record.已红冲 == 1)
            {
                MessageBox.Show(GetString(15906));
                return;
            }

            if (MessageBox.Show(GetString(15220), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // An empty or whitespace-only return means success; any other text is the error shown
            // after the failure message.
            string str_Memo = (string)Parameters.CaiWu.付款记录.KillRecord_收款_预收预付(record);
            if (str_Memo.Trim() != "")
            {
                MessageBox.Show(GetString(15274) + str_Memo);
                return;
            }

            MessageBox.Show(GetString(15288));

            // Checked for null because the event may have no subscribers.
            if (Boiled != null)
            {
                Boiled(this);
            } 
        }

        /// <summary>
        /// 刷新往来
        /// </summary>
        void Refresh_WangLai()
        {
            if (_i_顾客ID < 1)
            {
                dgv_往来.DataSource = null;
                txt_往来.Text = "";
                return;
            }

            db_YingSF_rec db_Yw_wanglai = new db_YingSF_rec();
            string[] ls_sql = new string[5];
            ls_sql[0] = GetString(15936);
            ls_sql[1] = date_往来日期._BeginDate.ToString(GetString(1474));
            ls_sql[2] = GetString(15952);
            ls_sql[3] = date_往来日期._EndDate.ToString(GetString(1474));
            ls_sql[4] = GetString(14868);
            // Five fixed and date parts are concatenated, then the customer ID is appended. For
            // example, ID 42 ends the clause with that fixed text plus "42".
            string str_WhereStr = string.Concat(ls_sql) + GetString(15998) + _i_顾客ID;
            // With the checkbox cleared, one more fixed clause is appended to the filter.
            if (chk_显示作废往来记录.Checked == false )
            {
                str_WhereStr += GetString(16022);
            }

            DataSet ds_recrod = db_Yw_wanglai.Select_预收往来记录(str_WhereStr);
            if (ds_recrod == null)
            {
                dgv_往来.DataSource = null;
                txt_往来.Text = "";
                return;
            }

            dgv_往来.DataSource = ds_recrod.Tables[0];
            
            // Both sums are read from the bound grid columns named like 销售金额_借 and 付款金额_贷. The
            // difference is shown as the balance: 500 minus 320 gives 180.
            decimal 销售金额求和 = CommFun.GetSumFrom_Dgv(dgv_往来, GetString(15772), GetString(15808), GetString(2932));
            decimal 付款金额求和 = CommFun.GetSumFrom_Dgv(dgv_往来, GetString(14082), GetString(15808), GetString(2932));
            decimal sum欠款额 = 销售金额求和 - 付款金额求和;

            txt_往来.Text = string.Concat(
                    GetString(16050), 
                    销售金额求和.ToString(GetString(662)), 
                    GetString(16074),
                    付款金额求和.ToString(GetString(662)), 
                    GetString(16108), 
                    sum欠款额.ToString(GetString(662)));
            // Must follow binding, because it walks the grid rows just filled.
            SetInvalidateRecordColor(dgv_往来, GetString(15808));
        }

        /// <summary>
        /// 红冲往来记录 高亮
        /// </summary>
        void SetInvalidateRecordColor(DataGridView dgv, string strColumnName)
        {
            foreach (DataGridViewRow dgvr in dgv.Rows)
            {
                // Compares each row's cell text in the given column with a fixed string. Both the
                // normal and the selection colour are set, so the red stays visible when the row
                // is selected.
                if (dgvr.Cells[strColumnName].Value.ToString() == GetString(2946))
                {
                    dgvr.DefaultCellStyle.ForeColor = Color.Red;
                    dgvr.DefaultCellStyle.SelectionForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// All texts pass through this lookup: SQL pieces, formats, messages and column names.
        /// Lookups by column elsewhere must use the same ids as InitializeComponent.
        /// </summary>
        static string GetString(int id)
        {
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        #endregion

        #region  事件

        /// <summary>
        /// 往来时间改变事件
        /// </summary>
        void date_往来日期_ValueChanged()
        {
            Refresh_WangLai();
        }

        /// <summary>
        /// 作废按钮点击事件
        /// </summary>
        void btn_作废_Click(object sender, EventArgs e)
        {
            InvalidateRecord();
        }

        /// <summary>
        /// 选择作废往来记录改变
        /// </summary>
        void chk_显示作废往来记录_CheckStateChanged(object sender, EventArgs e)
        {
            Refresh_WangLai();
        }
        #endregion

        #region  窗体设计

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_往来;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chk_显示作废往来记录;
        private DateInterval date_往来日期;
        private LabelX labelX2;
        private ButtonX btn_作废;
        private PanelEx panelEx4;
        private TextBoxLine txt_往来;
        private System.Windows.Forms.Label label6;
        private Frame.MyControls.dgvToolButton dgvToolButton3;
        private TabItem tp_往来记录;
        private DataGridViewTextBoxColumn 记录ID;
        private DataGridViewTextBoxColumn 来往单位ID;
        private DataGridViewTextBoxColumn 日期_往来记录;
        private DataGridViewTextBoxColumn 票号;
        private DataGridViewTextBoxColumn 来往单位名称;
        private DataGridViewTextBoxColumn 收付款_往来记录;
        private DataGridViewTextBoxColumn 票据来源;
        private DataGridViewTextBoxColumn 记录类型;
        private DataGridViewTextBoxColumn 付款方式_往来记录;
        private DataGridViewTextBoxColumn 销售金额_借;
        private DataGridViewTextBoxColumn 付款金额_贷;
        private DataGridViewTextBoxColumn 欠款额;
        private DataGridViewTextBoxColumn 优惠;
        private DataGridViewTextBoxColumn 操作员_往来记录;
        private DataGridViewTextBoxColumn 备注;
        private DataGridViewTextBoxColumn 已红冲;

        /// <summary>
        /// Also disposes the components container that owns txt_往来, dgvToolButton3 and tp_往来记录.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column Name values set here are the keys the code above uses to read cells.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            tabControl1 = new DevComponents.DotNetBar.TabControl();
            tabControlPanel2 = new TabControlPanel();
            dgv_往来 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            panel1 = new System.Windows.Forms.Panel();
            chk_显示作废往来记录 = new System.Windows.Forms.CheckBox();
            date_往来日期 = new DateInterval();
            labelX2 = new LabelX();
            btn_作废 = new ButtonX();
            panelEx4 = new PanelEx();
            txt_往来 = new TextBoxLine(components);
            label6 = new System.Windows.Forms.Label();
            dgvToolButton3 = new Frame.MyControls.dgvToolButton(components);
            tp_往来记录 = new TabItem(components);
            记录ID = new DataGridViewTextBoxColumn();
            来往单位ID = new DataGridViewTextBoxColumn();
            日期_往来记录 = new DataGridViewTextBoxColumn();
            票号 = new DataGridViewTextBoxColumn();
            来往单位名称 = new DataGridViewTextBoxColumn();
            收付款_往来记录 = new DataGridViewTextBoxColumn();
            票据来源 = new DataGridViewTextBoxColumn();
            记录类型 = new DataGridViewTextBoxColumn();
            付款方式_往来记录 = new DataGridViewTextBoxColumn();
            销售金额_借 = new DataGridViewTextBoxColumn();
            付款金额_贷 = new DataGridViewTextBoxColumn();
            欠款额 = new DataGridViewTextBoxColumn();
            优惠 = new DataGridViewTextBoxColumn();
            操作员_往来记录 = new DataGridViewTextBoxColumn();
            备注 = new DataGridViewTextBoxColumn();
            已红冲 = new DataGridViewTextBoxColumn();
            panel_Top.SuspendLayout();
            panel_Close.SuspendLayout();
            panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControl1).BeginInit();
            tabControl1.SuspendLayout();
            tabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_往来).BeginInit();
            panel1.SuspendLayout();
            panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            panel_Top.Size = new Size(792, 40);
            panel_Top.Style.Alignment = StringAlignment.Center;
            panel_Top.Style.BackColor1.Color = Color.White;
            panel_Top.Style.BackColor2.Color = Color.FromArgb(227, 239, 255);
            panel_Top.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panel_Top.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panel_Top.Style.GradientAngle = 90;
            panel_Top.Visible = false;
            // 
            // panel_Close
            // 
            panel_Close.Location = new Point(702, 0);
            // 
            // btn_Close
            // 
            btn_Close.DialogResult = DialogResult.Cancel;
            // 
            // lb_Caption
            // 
            lb_Caption.Size = new Size(792, 40);
            // 
            // panel_Main
            // 
            panel_Main.Controls.Add(tabControl1);
            panel_Main.Size = new Size(792, 233);
            panel_Main.Style.Alignment = StringAlignment.Center;
            panel_Main.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panel_Main.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panel_Main.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panel_Main.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panel_Main.Style.GradientAngle = 90;
            // 
            // tabControl1
            // 
            tabControl1.AutoHideSystemBox = false;
            tabControl1.BackColor = Color.Transparent;
            tabControl1.CanReorderTabs = true;
            tabControl1.Controls.Add(tabControlPanel2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.FixedTabSize = new Size(1, 1);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = GetString(4876);
            tabControl1.SelectedTabFont = new Font(GetString(624), 10.5F, FontStyle.Bold);
            tabControl1.SelectedTabIndex = 1;
            tabControl1.Size = new Size(792, 233);
            tabControl1.Style = eTabStripStyle.Office2007Dock;
            tabControl1.TabIndex = 44;
            tabControl1.TabLayoutType = eTabLayoutType.MultilineWithNavigationBox;
            tabControl1.Tabs.Add(tp_往来记录);
            tabControl1.Text = GetString(4876);
            // 
            // tabControlPanel2
            // 
            tabControlPanel2.Controls.Add(dgv_往来);
            tabControlPanel2.Controls.Add(panel1);
            tabControlPanel2.Controls.Add(panelEx4);
            tabControlPanel2.Dock = DockStyle.Fill;
            tabControlPanel2.Location = new Point(0, 4);
            tabControlPanel2.Name = GetString(3558);
            tabControlPanel2.Padding = new Padding(1);
            tabControlPanel2.Size = new Size(792, 229);
            tabControlPanel2.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            tabControlPanel2.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            tabControlPanel2.Style.Border = eBorderType.SingleLine;
            tabControlPanel2.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlPanel2.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabControlPanel2.Style.GradientAngle = 90;
            tabControlPanel2.TabIndex = 2;
            tabControlPanel2.TabItem = tp_往来记录;
            // 
            // dgv_往来
            // 
            dgv_往来.AllowUserToAddRows = false;
            dgv_往来.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(GetString(624), 10.5F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dgv_往来.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgv_往来.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_往来.Columns.AddRange(new DataGridViewColumn[] {
            记录ID,
            来往单位ID,
            日期_往来记录,
            票号,
            来往单位名称,
            收付款_往来记录,
            票据来源,
            记录类型,
            付款方式_往来记录,
            销售金额_借,
            付款金额_贷,
            欠款额,
            优惠,
            操作员_往来记录,
            备注,
            已红冲});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(GetString(624), 10.5F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgv_往来.DefaultCellStyle = dataGridViewCellStyle2;
            dgv_往来.Dock = DockStyle.Fill;
            dgv_往来.GridColor = Color.FromArgb(208, 215, 229);
            dgv_往来.Location = new Point(1, 31);
            dgv_往来.MultiSelect = false;
            dgv_往来.Name = GetString(6472);
            dgv_往来.ReadOnly = true;
            dgv_往来.RowHeadersWidth = 25;
            dgv_往来.RowTemplate.Height = 23;
            dgv_往来.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_往来.Size = new Size(790, 167);
            dgv_往来.TabIndex = 88;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(chk_显示作废往来记录);
            panel1.Controls.Add(date_往来日期);
            panel1.Controls.Add(labelX2);
            panel1.Controls.Add(btn_作废);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(1, 1);
            panel1.Name = GetString(562);
            panel1.Size = new Size(790, 30);
            panel1.TabIndex = 87;
            // 
            // chk_显示作废往来记录
            // 
            chk_显示作废往来记录.AutoSize = true;
            chk_显示作废往来记录.BackColor = Color.Transparent;
            chk_显示作废往来记录.ForeColor = SystemColors.ControlText;
            chk_显示作废往来记录.Location = new Point(370, 7);
            chk_显示作废往来记录.Name = GetString(15620);
            chk_显示作废往来记录.Size = new Size(96, 18);
            chk_显示作废往来记录.TabIndex = 84;
            chk_显示作废往来记录.Text = GetString(15648);
            chk_显示作废往来记录.UseVisualStyleBackColor = false;
            chk_显示作废往来记录.CheckStateChanged += new EventHandler(chk_显示作废往来记录_CheckStateChanged);
            // 
            // date_往来日期
            // 
            date_往来日期._BeginDate = new DateTime(2010, 6, 17, 0, 0, 0, 0);
            date_往来日期._CurrentDate = new DateTime(2010, 6, 17, 11, 32, 46, 136);
            date_往来日期._EndDate = new DateTime(2010, 6, 17, 11, 32, 46, 136);
            date_往来日期._IsHorizontal = true;
            date_往来日期.BackColor = Color.Transparent;
            date_往来日期.Font = new Font(GetString(624), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            date_往来日期.Location = new Point(42, 4);
            date_往来日期.MaximumSize = new Size(320, 23);
            date_往来日期.MinimumSize = new Size(320, 23);
            date_往来日期.Name = GetString(15662);
            date_往来日期.Size = new Size(320, 23);
            date_往来日期.TabIndex = 82;
            date_往来日期.ValueChanged += new DateInterval.ValueChangeHanlder(date_往来日期_ValueChanged);
            // 
            // labelX2
            // 
            labelX2.BackColor = Color.Transparent;
            labelX2.BackgroundStyle.Class = "";
            labelX2.Location = new Point(2, 6);
            labelX2.Name = GetString(12416);
            labelX2.Size = new Size(34, 22);
            labelX2.TabIndex = 83;
            labelX2.Text = GetString(1632);
            // 
            // btn_作废
            // 
            btn_作废.AccessibleRole = AccessibleRole.PushButton;
            btn_作废.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_作废.ColorTable = eButtonColor.BlueWithBackground;
            btn_作废.Location = new Point(676, 3);
            btn_作废.Name = GetString(14598);
            btn_作废.Size = new Size(110, 24);
            btn_作废.Style = eDotNetBarStyle.StyleManagerControlled;
            btn_作废.TabIndex = 76;
            btn_作废.Text = GetString(14614);
            btn_作废.Click += new EventHandler(btn_作废_Click);
            // 
            // panelEx4
            // 
            panelEx4.CanvasColor = SystemColors.Control;
            panelEx4.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx4.Controls.Add(txt_往来);
            panelEx4.Controls.Add(label6);
            panelEx4.Controls.Add(dgvToolButton3);
            panelEx4.Dock = DockStyle.Bottom;
            panelEx4.Location = new Point(1, 198);
            panelEx4.Name = GetString(15684);
            panelEx4.Size = new Size(790, 30);
            panelEx4.Style.Alignment = StringAlignment.Center;
            panelEx4.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx4.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelEx4.Style.Border = eBorderType.SingleLine;
            panelEx4.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx4.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx4.Style.GradientAngle = 90;
            panelEx4.TabIndex = 86;
            // 
            // txt_往来
            // 
            txt_往来.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txt_往来.BackColor = Color.FromArgb(200, 220, 255);
            txt_往来.Border.BorderBottom = eStyleBorderType.Solid;
            txt_往来.Border.BorderBottomColor = Color.FromArgb(0, 0, 0);
            txt_往来.Border.BorderBottomWidth = 1;
            txt_往来.Border.Class = GetString(602);
            txt_往来.LineColor = Color.FromArgb(0, 0, 0);
            txt_往来.Location = new Point(32, 10);
            txt_往来.Name = GetString(14700);
            txt_往来.ReadOnly = true;
            txt_往来.Size = new Size(679, 17);
            txt_往来.TabIndex = 77;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Location = new Point(0, 12);
            label6.Name = GetString(1146);
            label6.Size = new Size(35, 14);
            label6.TabIndex = 78;
            label6.Text = GetString(816);
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dgvToolButton3
            // 
            dgvToolButton3.AccessibleRole = AccessibleRole.PushButton;
            dgvToolButton3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            dgvToolButton3.dgv_Using = dgv_往来;
            dgvToolButton3.ExcelCaption = null;
            dgvToolButton3.isToExcelAndPrint = true;
            dgvToolButton3.Location = new Point(717, 3);
            dgvToolButton3.menuLocation = ToolStripDropDownDirection.Default;
            dgvToolButton3.Name = GetString(14668);
            dgvToolButton3.NoShowColumns = "";
            dgvToolButton3.Size = new Size(70, 23);
            dgvToolButton3.TabIndex = 79;
            dgvToolButton3.Text = GetString(788);
            dgvToolButton3.TheEndText = "";
            dgvToolButton3.TheHeaderText = "";
            // 
            // tp_往来记录
            // 
            tp_往来记录.AttachedControl = tabControlPanel2;
            tp_往来记录.Name = GetString(14716);
            tp_往来记录.Text = GetString(14734);
            // 
            // 记录ID
            // 
            记录ID.DataPropertyName = GetString(8584);
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            记录ID.DefaultCellStyle = dataGridViewCellStyle3;
            记录ID.HeaderText = GetString(8584);
            记录ID.Name = GetString(8584);
            记录ID.ReadOnly = true;
            记录ID.Visible = false;
            // 
            // 来往单位ID
            // 
            来往单位ID.DataPropertyName = GetString(5726);
            来往单位ID.HeaderText = GetString(5726);
            来往单位ID.Name = GetString(8596);
            来往单位ID.ReadOnly = true;
            来往单位ID.Visible = false;
            // 
            // 日期_往来记录
            // 
            日期_往来记录.DataPropertyName = GetString(1632);
            dataGridViewCellStyle4.Format = GetString(1474);
            日期_往来记录.DefaultCellStyle = dataGridViewCellStyle4;
            日期_往来记录.HeaderText = GetString(1632);
            日期_往来记录.Name = GetString(6488);
            日期_往来记录.ReadOnly = true;
            日期_往来记录.Width = 80;
            // 
            // 票号
            // 
            票号.DataPropertyName = GetString(1640);
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            票号.DefaultCellStyle = dataGridViewCellStyle5;
            票号.HeaderText = GetString(1640);
            票号.Name = GetString(1640);
            票号.ReadOnly = true;
            // 
            // 来往单位名称
            // 
            来往单位名称.DataPropertyName = GetString(402);
            来往单位名称.HeaderText = GetString(402);
            来往单位名称.Name = GetString(15704);
            来往单位名称.ReadOnly = true;
            来往单位名称.Visible = false;
            // 
            // 收付款_往来记录
            // 
            收付款_往来记录.DataPropertyName = GetString(15720);
            收付款_往来记录.HeaderText = GetString(2032);
            收付款_往来记录.Name = GetString(15734);
            收付款_往来记录.ReadOnly = true;
            收付款_往来记录.Visible = false;
            收付款_往来记录.Width = 55;
            // 
            // 票据来源
            // 
            票据来源.DataPropertyName = GetString(8612);
            票据来源.HeaderText = GetString(8612);
            票据来源.Name = GetString(8620);
            票据来源.ReadOnly = true;
            票据来源.Visible = false;
            票据来源.Width = 70;
            // 
            // 记录类型
            // 
            记录类型.DataPropertyName = GetString(8632);
            记录类型.HeaderText = GetString(8632);
            记录类型.Name = GetString(8632);
            记录类型.ReadOnly = true;
            记录类型.Width = 70;
            // 
            // 付款方式_往来记录
            // 
            付款方式_往来记录.DataPropertyName = GetString(1162);
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            付款方式_往来记录.DefaultCellStyle = dataGridViewCellStyle6;
            付款方式_往来记录.HeaderText = GetString(1162);
            付款方式_往来记录.Name = GetString(6542);
            付款方式_往来记录.ReadOnly = true;
            // 
            // 销售金额_借
            // 
            销售金额_借.DataPropertyName = GetString(3012);
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = GetString(8654);
            销售金额_借.DefaultCellStyle = dataGridViewCellStyle7;
            销售金额_借.HeaderText = GetString(15754);
            销售金额_借.Name = GetString(15772);
            销售金额_借.ReadOnly = true;
            // 
            // 付款金额_贷
            // 
            付款金额_贷.DataPropertyName = GetString(1726);
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = GetString(8654);
            付款金额_贷.DefaultCellStyle = dataGridViewCellStyle8;
            付款金额_贷.HeaderText = GetString(15788);
            付款金额_贷.Name = GetString(14082);
            付款金额_贷.ReadOnly = true;
            付款金额_贷.SortMode = DataGridViewColumnSortMode.NotSortable;
            付款金额_贷.Width = 120;
            // 
            // 欠款额
            // 
            欠款额.DataPropertyName = GetString(1716);
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = GetString(8654);
            欠款额.DefaultCellStyle = dataGridViewCellStyle9;
            欠款额.HeaderText = GetString(1716);
            欠款额.Name = GetString(1716);
            欠款额.ReadOnly = true;
            欠款额.Visible = false;
            欠款额.Width = 75;
            // 
            // 优惠
            // 
            优惠.DataPropertyName = GetString(1356);
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = GetString(8654);
            优惠.DefaultCellStyle = dataGridViewCellStyle10;
            优惠.HeaderText = GetString(1356);
            优惠.Name = GetString(6564);
            优惠.ReadOnly = true;
            优惠.Width = 75;
            // 
            // 操作员_往来记录
            // 
            操作员_往来记录.DataPropertyName = GetString(3112);
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            操作员_往来记录.DefaultCellStyle = dataGridViewCellStyle11;
            操作员_往来记录.HeaderText = GetString(3112);
            操作员_往来记录.Name = GetString(8732);
            操作员_往来记录.ReadOnly = true;
            操作员_往来记录.Width = 70;
            // 
            // 备注
            // 
            备注.DataPropertyName = GetString(3132);
            备注.HeaderText = GetString(3132);
            备注.Name = GetString(3132);
            备注.ReadOnly = true;
            备注.Visible = false;
            // 
            // 已红冲
            // 
            已红冲.DataPropertyName = GetString(15808);
            已红冲.HeaderText = GetString(15818);
            已红冲.Name = GetString(15808);
            已红冲.ReadOnly = true;
            已红冲.Visible = false;
            // 
            // FrmQ_往来记录_预收
            // 
            this.CancelButton = btn_Close;
            this.ClientSize = new Size(792, 273);
            this.Font = new Font(GetString(624), 10.5F);
            this.MinimizeBox = false;
            this.Name = GetString(15828);
            this.Text = GetString(14734);
            this.Load += new EventHandler(FrmQ_往来记录_预收_Load);
            panel_Top.ResumeLayout(false);
            panel_Close.ResumeLayout(false);
            panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tabControl1).EndInit();
            tabControl1.ResumeLayout(false);
            tabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgv_往来).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panelEx4.ResumeLayout(false);
            panelEx4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
