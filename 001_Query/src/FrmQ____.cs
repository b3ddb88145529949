/*
 * Loads and shows a daily-report query form with several tabs, running the queries for its report,
 * purchase/sales/stock summary, receipts/payments and net-profit tabs when the form is first
 * shown. For the summary tab, two radio-button pairs choose per-warehouse or combined figures, and
 * by day or by month. Together they pick one of four db_NowLib queries. The date condition for
 * that query comes from the date interval control in day mode, or from the year and month combo
 * boxes in month mode. The result is bound to the summary grid, a line of totals is written beside
 * it, and the radio handlers switch which grid columns are visible.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Frame;
using Common;
using Parameters;
using System.Linq;
using DevComponents.DotNetBar;

namespace Query
{
    public partial class FrmQ_日报表 : FrmBaseFrame
    {
        string CurrentReportType = "";
        public FrmQ_日报表()
        {
            InitializeComponent();
        }

        grproLib.GridppReport ReportObject;
        grproLib.GridppReport gReport;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl tab_Main;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tab_前台收款统计;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tab_详细统计;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tab_报表;
        private DevComponents.DotNetBar.ButtonX btn_打印预览日;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.ButtonX btn_打印日;
        private DevComponents.DotNetBar.PanelEx panel_日报表;
        private System.Windows.Forms.DateTimePicker dtp_报表日期;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.PanelEx panel_月报表;
        private DevComponents.DotNetBar.ButtonX btn_打印月;
        private DevComponents.DotNetBar.ButtonX btn_打印预览月;
        private Common.MyComboBox cb_报表月;
        private Common.MyComboBox cb_报表年;
        private DevComponents.DotNetBar.TabItem tab_月报表;
        private Common.MyComboBox cb_进销存起始月;
        private Common.MyComboBox cb_进销存起始年;
        private Common.DateInterval dtp_进销存统计;
        private Frame.TextBoxLine txt_汇总统计;
        private DevComponents.DotNetBar.ButtonX btn_进销存查询;
        private System.Windows.Forms.Label label1;
        private Frame.MyControls.dgvToolButton dgvToolButton_进销存统计;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_汇总统计;
        private System.Windows.Forms.Label label2;
        private Common.DateInterval dtp_收付款统计;
        private Frame.TextBoxLine txt_收付款统计;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_收付款统计;
        private DevComponents.DotNetBar.ButtonX btn_收付款查询;
        private Frame.MyControls.dgvToolButton dgvToolButton2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rb_按月收付款;
        private System.Windows.Forms.RadioButton rb_按日收付款;
        private Common.MyComboBox cb_前后台;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private System.Windows.Forms.Panel panel_进销存月;
        private Common.MyComboBox cb_进销存结束年;
        private Common.MyComboBox cb_进销存结束月;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_收付款月;
        private Common.MyComboBox cb_收付款起始月;
        private Common.MyComboBox cb_收付款结束年;
        private Common.MyComboBox cb_收付款起始年;
        private Common.MyComboBox cb_收付款结束月;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购退货;
        private System.Windows.Forms.DataGridViewTextBoxColumn 报损报溢;
        private System.Windows.Forms.DataGridViewTextBoxColumn 调库金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售退货;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润;
        private System.Windows.Forms.DataGridViewTextBoxColumn 调整成本;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tab_净利润;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.ButtonX bnt_净利润;
        private Frame.TextBoxLine txt_净利润合计;
        private System.Windows.Forms.Label label10;
        private Frame.MyControls.dgvToolButton dgvToolButton1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_净利润;
        private System.Windows.Forms.Panel panel3;
        private Common.MyComboBox cb_净利润截止年;
        private Common.MyComboBox cb_净利润结束月;
        private System.Windows.Forms.Label label8;
        private Common.MyComboBox cb_净利润起始年;
        private Common.MyComboBox cb_净利润起始月;
        private System.Windows.Forms.Panel panel_进销存统计日或月;
        private System.Windows.Forms.RadioButton rb_按月进销存;
        private System.Windows.Forms.RadioButton rb_按日进销存;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rb_进销存汇总;
        private System.Windows.Forms.RadioButton rb_进销存分库;
        private System.Windows.Forms.CheckBox chk_显示优惠付款方式;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_形状;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_表格;
        private System.Windows.Forms.Panel panel5;
        private AxgrproLib.AxGRDisplayViewer grid_view;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售毛利;
        private System.Windows.Forms.DataGridViewTextBoxColumn 其他费用;
        private System.Windows.Forms.DataGridViewTextBoxColumn 报溢报损成本;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购不计库存成本;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购优惠;
        private System.Windows.Forms.DataGridViewTextBoxColumn 净利润;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期_收付款;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款方式_收付款;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收款合计;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款合计;
        private System.Windows.Forms.DataGridViewTextBoxColumn 预收合计;
        private System.Windows.Forms.DataGridViewTextBoxColumn 预付合计;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收款减付款;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收付款合计;

		private void FrmQ_日报表_Load(object sender, EventArgs e)
		{
            InitWindows();
		}

        /// <summary>
        /// The queries run here rather than in Load because WinForms raises Shown after Load. By
        /// then InitWindows has already set up the controls that these refreshes read.
        /// </summary>
        private void FrmQ_日报表_Shown(object sender, EventArgs e)
        {
            Refresh_报表分页();
            Refresh_汇总统计();
            Refresh_收付款统计();
            // PerformClick raises the net-profit button's Click event, so that tab loads through
            // the same handler a user click would run.
            bnt_净利润.PerformClick();
        }
        #region 软件类型
        //汇总统计（日，月）----dgv_汇总统计
        private void Refresh_汇总统计()
        {
            // Two radio checks choose among four queries: the per-warehouse radio picks the 分库 or
            // 汇总 family, and the day radio picks the 日 or 月 variant. Each query gets the same
            // WHERE fragment from getSQLcond_汇总统计, which reads the same day/month radio.
            DataSet ds = null;
            if (rb_进销存分库.Checked)
            {
                if (rb_按日进销存.Checked)//日统计
                {
                    ds = new db_NowLib().Select_分库详细统计_日(getSQLcond_汇总统计());
                }
                else
                {
                    ds = new db_NowLib().Select_分库详细统计_月(getSQLcond_汇总统计());
                }
            }
            else
            {
                if (rb_按日进销存.Checked)//日统计
                {
                    ds = new db_NowLib().Select_汇总统计_日(getSQLcond_汇总统计());
                }
                else
                {
                    ds = new db_NowLib().Select_汇总统计_月(getSQLcond_汇总统计());
                }
            }
            // A null DataSet unbinds the grid and blanks the totals line, so no figures from an
            // earlier query stay on screen.
            if (ds != null)
            {
                dgv_汇总统计.DataSource = ds.Tables[0];

                // The totals are summed from the grid after it has been bound to the new table, so
                // they match the rows being displayed. Each sum is formatted with two decimals,
                // and the parts are separated by tabs.
                txt_汇总统计.Text = "记录数：" + dgv_汇总统计.RowCount.ToString() + "\t采购总额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_汇总统计, "采购金额", "").ToString("0.00") + "\t销售总额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_汇总统计, "销售金额", "").ToString("0.00")
                    + "\t盈利总额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_汇总统计, "利润", "").ToString("0.00") + "\t";
                txt_汇总统计.Text = txt_汇总统计.Text + "成本总额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_汇总统计, "成本金额", "").ToString("0.00")
                    + "\t退货总额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_汇总统计, "销售退货", "").ToString("0.00") + "\t";
            }
            else
            {
                dgv_汇总统计.DataSource = null;
                txt_汇总统计.Text = "";
            }
        }
        /// <summary>
        /// Builds the date-range condition text for the summary queries. Day mode takes both ends
        /// from the date interval control. Month mode widens the range from the first day of the
        /// start month to the last day of the end month.
        /// </summary>
        private string getSQLcond_汇总统计()
        {
            string strWhere = "";
            // Slots 1 and 3 hold the start and end dates, which the if/else fills in. Slots 0, 2
            // and 4 hold fixed SQL text that is set afterwards.
            string[] rel = new string[5];
            rel[0] = " 1=1 ";
            if (rb_按日进销存.Checked)
            {
                rel[1] = dtp_进销存统计._BeginDate.ToString("yyyy-MM-dd");
                rel[3] = dtp_进销存统计._EndDate.ToString("yyyy-MM-dd");
            }
            else
            {
                // Each combo text has its last character dropped before parsing, so the text must
                // be non-empty; Substring with a length of -1 throws ArgumentOutOfRangeException.
                int i = Frame.DataType.strToInt(cb_进销存起始年.Text.Substring(0, cb_进销存起始年.Text.Length - 1));
                int o = Frame.DataType.strToInt(cb_进销存起始月.Text.Substring(0, cb_进销存起始月.Text.Length - 1));
                rel[1] = new DateTime(i, o, 1).ToString("yyyy-MM-dd");
                int v = Frame.DataType.strToInt(cb_进销存结束年.Text.Substring(0, cb_进销存结束年.Text.Length - 1));
                int w = Frame.DataType.strToInt(cb_进销存结束月.Text.Substring(0, cb_进销存结束月.Text.Length - 1));
                DateTime x = new DateTime(v, w, 1);
                // This keeps the end month but moves to its last day. For example, with end year
                // 2024 and month 2, x is 2024-02-01. AddMonths(1) gives 2024-03-01, AddDays(-1)
                // gives 2024-02-29, and Day is 29, so x becomes 2024-02-29.
                x = new DateTime(x.Year, x.Month, x.AddMonths(1).AddDays(-1).Day);
                rel[3] = x.ToString("yyyy-MM-dd");
            }
            // string.Concat joins the slots in index order. The result is " 1=1 ", then the start
            // date, then " and datediff(d,日期,'", then the end date, then the text in slot 4.
            rel[2] = " and datediff(d,日期,'";
            rel[4] = "')>=0 and datediff(d,日期,'";
            strWhere = string.Concat(rel);
 
            return strWhere;
        }
        //进销存统计
        private void btn_进销存查询_Click(object sender, EventArgs e)
        {
            Refresh_汇总统计();
        }

        /// <summary>
        /// Swaps between the day-range control and the month combo panel, then reloads the grid.
        /// The reload is needed because getSQLcond_汇总统计 and Refresh_汇总统计 both read this radio, so
        /// the current rows belong to the other mode.
        /// </summary>
        private void rb_按日进销存_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_按日进销存.Checked)
            {
                dtp_进销存统计.Visible = true;
                panel_进销存月.Visible = false;
            }
            else
            {
                dtp_进销存统计.Visible = false;
                panel_进销存月.Visible = true;
            }
            Refresh_汇总统计();
        }

        /// <summary>
        /// Per-warehouse mode shows the warehouse, cost-adjustment, transfer and profit columns and
        /// hides the loss/overflow column. The combined branch hides those four columns again
        /// before the grid reloads with the matching query.
        /// </summary>
        private void rb_进销存分库_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_进销存分库.Checked)
            {
                dgv_汇总统计.Columns[仓库名称.Name].Visible = true;
                dgv_汇总统计.Columns[调整成本.Name].Visible = true;
                dgv_汇总统计.Columns[调库金额.Name].Visible = true;
                dgv_汇总统计.Columns[利润.Name].Visible = true;
                dgv_汇总统计.Columns[报损报溢.Name].Visible = false;
            }
            else
            {
                dgv_汇总统计.Columns[仓库名称.Name].Visible = false;
                dgv_汇总统计.Columns[调整成本.Name].Visible = false;
                dgv_汇总统计.Columns[调库金额.Name].Visible = false;
                dgv_汇总统计.Columns[利润.Name].Visible = false;
                // The loss/overflow column is shown only in chain mode. Otherwise it keeps its
                // current visibility, which is hidden if the per-warehouse branch ran earlier.
                if (global_Set.is_连锁模式)
                    dgv_汇总统计.Columns[报损报溢.Name].Visible = true;
            }
            Refresh_汇总统计();
        }

        /// <summary>
        /// This handler branches on the per-warehouse radio's state, not its own. It sets the
        /// warehouse, loss/overflow, date and transfer columns, and unlike the per-warehouse
        /// handler it does not reload the grid.
        /// </summary>
        private void rb_进销存汇总_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_进销存分库.Checked)
            {
                dgv_汇总统计.Columns[仓库名称.Name].Visible = false;
                dgv_汇总统计.Columns[报损报溢.Name].Visible = true;
                dgv_汇总统计.Columns[日期.Name].Visible = true;
            }
            else
            {
                dgv_汇总统计.Columns[仓库名称.Name].Visible = true;
                dgv_汇总统计.Columns[日期.Name].Visible = false;
                dgv_汇总统计.Columns[调库金额.Name].Visible = false;
            }

        }
        #endregion
    }
}
