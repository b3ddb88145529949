/*
 * Builds a petty-cash report with two subreports for a selected day or period, prints it, and
 * shows a net-income query as a table or chart. The string CurrentReportType picks the query
 * family: "日报日" uses the daily variants and "前后台报表" uses the monthly ones. Refresh_报表分页 fills a
 * main report from the summary and detail tables, attaches two subreports, hosts the result in a
 * panel and stores its GridppReport in ReportObject. The print buttons print whatever ReportObject
 * the last refresh stored, so a preview has to come first.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Common;
using RightManage;
using Parameters;
using grproLib;

namespace Query
{
    public partial class FrmQ_日报表 : FrmBaseFrame
    {
        /// <summary>
        /// Returns the first table of the per-branch detail query, using the daily or monthly
        /// variant. For any other report type no query runs and the method returns null.
        /// </summary>
        private System.Data.DataTable getDataTable_分库详细统计()
        {
            DataSet ds = null;

            //【1】日报日
            if (this.CurrentReportType == "日报日")
            {
                ds = new db_NowLib().Select_分库详细统计_日(getSQLCond_报表_日期());
            }
            else 
            {
                //【1】如果是前后台
                if (this.CurrentReportType == "前后台报表")
                {
                    //------分库科目详细统计
                    ds = new db_NowLib().Select_分库详细统计_月(getSQLCond_报表_日期());
                }
            }

            if (ds == null)
            {
                return null;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// Uses the same daily/monthly dispatch as the detail query. Refresh_报表分页 reads only the
        /// first row of this table.
        /// </summary>
        private System.Data.DataTable getDataTable_汇总统计()
        {
            DataSet ds = null;

            //【1】日报日
            if (this.CurrentReportType == "日报日")
            {
                ds = new db_NowLib().Select_汇总统计_日(getSQLCond_报表_日期());
            }
            else
            {
                //【1】如果是前后台
                if (this.CurrentReportType == "前后台报表")
                {
                    ds = new db_NowLib().Select_汇总统计_月(getSQLCond_报表_日期());
                }
            }

            if (ds == null)
            {
                return null;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// Both variants get the same extra arguments, true and "o_date_tran". Like its siblings,
        /// it returns null for an unmatched report type.
        /// </summary>
        private System.Data.DataTable getDataTable_前后台收付款统计()
        {
            DataSet ds = null;

            //【1】日报日
            if (this.CurrentReportType == "日报日")
            {
                ds = new db_NowLib().Query_前后台收款统计_日(getSQLCond_报表_日期(), true, "o_date_tran");
            }
            else
            {
                //【1】如果是前后台
                if (this.CurrentReportType == "前后台报表")
                {
                    ds = new db_NowLib().Query_前后台收款统计_月(getSQLCond_报表_日期(),true,"o_date_tran");
                }
            }

            if (ds == null)
            {
                return null;
            }
            return ds.Tables[0];
        }

        private void Refresh_报表分页()
        {
            Frm_PrintBase F;
            DataTable dt;
            Frm_PrintBase F1;
            DataTable dt1;
            Frm_PrintBase F2;
            DataSet ds;
            string t;

            // Clearing both panels removes the report added by the previous refresh, so only the
            // new one is hosted.
            this.panel_日报表.Controls.Clear();
            this.panel_月报表.Controls.Clear();

            //------1.1------打印
            F = new Frm_PrintBase("日备用金汇总表", "", printType.RptFix_ONEPAGE);
            F.FormBorderStyle = FormBorderStyle.None;
            F.Dock = DockStyle.Fill;
            F.TopLevel = false;
            F._IsShowButton = false;

            //查询数据源
            dt = getDataTable_汇总统计();

            //【1】日报日
            if (this.CurrentReportType == "日报日")
            {
                t = this.dtp_报表日期.Value.ToString("yyyyMMdd") + "备用金汇总表";
            }
            else
            {
                t = this.cb_报表年.Text + this.cb_报表月.Text + "备用金汇总表";
            }

            //给报表内变量赋值
            F.myPageVarNum("报表标题", t);

            // The balances and the company-name variable are assigned only when the summary query
            // returned at least one row.
            if (dt != null && dt.Rows.Count > 0)
            {
                F.myPageVarNum("人民币_上日余额", dt.Rows[0]["上日余额"].ToString());
                F.myPageVarNum("人民币_当日收入", dt.Rows[0]["当日收入"].ToString());
                F.myPageVarNum("人民币_当日支出", dt.Rows[0]["当日支出"].ToString());
                F.myPageVarNum("人民币_当日余额", dt.Rows[0]["当日余额"].ToString());
                F.myPageVarNum("人民币_商品发票金额", dt.Rows[0]["商品发票金额"].ToString());
                F.myPageVarNum("公司名称", "draletra  财务部");
            }

            // The detail table fills the main body. It is null when the report type matched
            // neither branch.
            F.fill_From_DataTable(getDataTable_分库详细统计());

            //【2】前后台收付款统计
            F1 = new Frm_PrintBase("前后台收付款统计", "", printType.RptFix_ONEPAGE);
            F1.myPageVarNum("报表标题", "前后台收付款统计");

            //查询数据源
            dt1 = getDataTable_前后台收付款统计();

            F1.fill_From_DataTable(dt1);

            // If attaching fails, the method returns before Show, and ReportObject still refers to
            // the earlier report even though both panels are already empty.
            if (!F.set_子报表(F1, "前后台收付款统计"))
            {
                MessageBox.Show("生成报表失败.");
                return;
            }

            //【3】分库科目统计
            F2 = new Frm_PrintBase("分库科目统计", "", printType.RptFix_ONEPAGE);
            F2.myPageVarNum("报表标题", "总净收入");

            //查询数据源
            ds = new db_NowLib().Query_净利润(getSQLCond_报表_日期(), this.CurrentReportType == "前后台报表" ? "前后台报表" : "日报日");

            // When the query returns null, F2 is left unfilled but is still attached below.
            if (ds != null)
            {
                F2.fill_From_DataTable(ds.Tables[0]);
            }

            if (!F.set_子报表(F2, "分库科目统计"))
            {
                MessageBox.Show("生成报表失败.");
                return;
            }

            F.Show();
            this.ReportObject = F.GridppReport;

            // The hosting panel is chosen by comparing the selected tab's ToString with "备用金汇总表".
            // Every other tab gets the monthly panel.
            if (tab_Main.SelectedTab.ToString() == "备用金汇总表")
            {
                this.panel_日报表.Controls.Add(F);
            }
            else
            {
                this.panel_月报表.Controls.Add(F);
            }
        }

        private void btn_打印预览_Click(object sender, EventArgs e)
        {
            this.Refresh_报表分页();
        }

        private void btn_打印_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("正在打印,请不要关闭.", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this.ReportObject.Print(false);
            }
        }

        /// <summary>
        /// The monthly buttons run the same refresh. Daily versus period is decided by
        /// CurrentReportType, not by which button was pressed.
        /// </summary>
        private void btn_打印预览月_Click(object sender, EventArgs e)
        {
            this.Refresh_报表分页();
        }

        private void btn_打印月_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("正在打印,请不要关闭.", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this.ReportObject.Print(false);
            }
        }

        private void bnt_净利润_Click(object sender, EventArgs e)
        {
            query_净利润();
        }

        /// <summary>
        /// When the query returns null, the grid and the total text are cleared rather than keeping
        /// stale results.
        /// </summary>
        private void refresh_净利润()
        {
            DataSet ds;
            ds = get_净利润();

            if (ds == null)
            {
                this.dgv_净利润.DataSource = null;

                //清空合计
                this.txt_净利润合计.Text = "";

                return;
            }

            this.dgv_净利润.DataSource = ds.Tables[0];
            // The summary shows the row count and the sums of three grid columns formatted
            // "#,##0.00", so a sum of 1234.5 shows as "1,234.50".
            this.txt_净利润合计.Text =
                this.dgv_净利润.Rows.Count.ToString() +
                " 条记录.  总收入: " + Frame.CommFun.GetSumFrom_Dgv(this.dgv_净利润, "总收入", "").ToString("#,##0.00") +
                "元.  总支出: " + Frame.CommFun.GetSumFrom_Dgv(this.dgv_净利润, "总支出", "").ToString("#,##0.00") +
                "元.  总净收入: " + Frame.CommFun.GetSumFrom_Dgv(this.dgv_净利润, "总净收入", "").ToString("#,##0.00") +
                "元";
        }

        private System.Data.DataSet get_净利润()
        {
            int year_start = 0;
            int month_start = 0;

            // Each combo text has its last character dropped before parsing, so a text such as
            // "12月" becomes 12. Empty text makes Substring throw, and non-numeric text makes
            // Convert throw.
            year_start = Convert.ToInt32(this.cb_净利润起始年.Text.Substring(0, this.cb_净利润起始年.Text.Length - 1));
            month_start = Convert.ToInt32(this.cb_净利润起始月.Text.Substring(0, this.cb_净利润起始月.Text.Length - 1));
            DateTime DT_Start = new DateTime(year_start, month_start, 1);

            int year_end = 0;
            int month_end = 0;

            year_end = Convert.ToInt32(this.cb_净利润截止年.Text.Substring(0, this.cb_净利润截止年.Text.Length - 1));
            month_end = Convert.ToInt32(this.cb_净利润结束月.Text.Substring(0, this.cb_净利润结束月.Text.Length - 1));
            DateTime DT_End = new DateTime(year_end, month_end, 1);

            // The end bound is the last day of the end month: the first of that month plus one
            // month minus one day, so a February end month in a leap year gives day 29. Both
            // bounds are inclusive yyyyMMdd strings.
            string[] 条件参数 = new string[] { "o_date>='", DT_Start.ToString("yyyyMMdd"), "' and o_date<='", DT_End.AddMonths(1).AddDays(-1).ToString("yyyyMMdd"), "'" };

            string s;
            s = string.Concat(条件参数);

            // Net income is always queried with the period variant, whatever CurrentReportType is.
            return new db_NowLib().Query_净利润(s, "前后台报表");
        }

        private void cb_形状_SelectedIndexChanged(object sender, EventArgs e)
        {
            query_净利润();
        }

        /// <summary>
        /// "[ 表格 ]" shows the grid panel and reloads the data. "[ 图形 ]" and "[ 曲线 ]" hide the panel
        /// and redraw grid_view. Any other text does nothing.
        /// </summary>
        private void query_净利润()
        {
            if (this.cb_形状.Text == "[ 表格 ]")
            {
                this.panel_表格.Visible = true;

                refresh_净利润();
            }
            else if (this.cb_形状.Text == "[ 图形 ]" || this.cb_形状.Text == "[ 曲线 ]")
            {
                this.panel_表格.Visible = false;

                ShowReport();
            }
        }

        private void ShowReport()
        {
            this.grid_view.DisplayGrid();
        }
    }
}
