/*
 * Builds a receipts-and-payments summary report on this form and fills a grid and a summary text
 * box with it. Refresh_收付款统计 picks one of six db_NowLib queries from the 前后台 combo and the
 * daily/monthly radio button, passing a date-range condition from getSQLcond_收付款统计 and a mode
 * name. The query button, the radio button and the combo each call Refresh_收付款统计, so the grid is
 * re-queried whenever a setting changes. getSQLCond_报表_日期 builds a similar date condition for the
 * other report types, keyed on CurrentReportType.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RightManage;
using Frame;
using Common;
using Parameters;

namespace Query
{
    public partial class FrmQ_日报表 : FrmBaseFrame
    {
        #region 收付款统计日报表
        private void Refresh_收付款统计()
        {
            db_NowLib nowLib = new db_NowLib();
            DataSet ds = null;
            // Every query receives this mode name; unchecking the box makes it "收付款模式_隐藏优惠付款方式".
            string sqlmode_显示优惠付款方式 = "收付款模式";
            if (!chk_显示优惠付款方式.Checked)
            {
                sqlmode_显示优惠付款方式 += "_隐藏优惠付款方式";
            }
            string sqlcond = getSQLcond_收付款统计();

            // The combo item's text picks the query; any item other than "后台报表" or "前台报表" falls to
            // the combined queries, which take an extra false argument.
            if (this.cb_前后台.SelectedItem.ToString() == "后台报表")
            {
                if (rb_按日收付款.Checked)
                {
                    ds = nowLib.Query_后台收付款统计_日(sqlcond, sqlmode_显示优惠付款方式);
                }
                else
                {
                    ds = nowLib.Query_后台收付款统计_月(sqlcond, sqlmode_显示优惠付款方式);
                }
            }
            else if (this.cb_前后台.SelectedItem.ToString() == "前台报表")
            {
                if (rb_按日收付款.Checked)
                {
                    ds = nowLib.Query_前台收款统计_日(sqlcond, sqlmode_显示优惠付款方式);
                }
                else
                {
                    ds = nowLib.Query_前台收款统计_月(sqlcond, sqlmode_显示优惠付款方式);
                }
            }
            else
            {
                if (rb_按日收付款.Checked)
                {
                    ds = nowLib.Query_前后台收款统计_日(sqlcond, false, sqlmode_显示优惠付款方式);
                }
                else
                {
                    ds = nowLib.Query_前后台收款统计_月(sqlcond, false, sqlmode_显示优惠付款方式);
                }
            }

            // A null result clears the grid and the summary text, so no earlier result stays on
            // screen.
            if (ds == null)
            {
                this.dgv_收付款统计.DataSource = null;
                this.txt_收付款统计.Text = "";
                return;
            }

            this.dgv_收付款统计.DataSource = ds.Tables[0];
            // The count is taken before discount rows are hidden, so ten rows with two of them
            // hidden still report 共10条记录.
            this.txt_收付款统计.Text = "共" + this.dgv_收付款统计.Rows.Count.ToString() + "条记录";

            // Each total is summed by GetSumFrom_Dgv over the named grid column and shown with two
            // decimals; each block matches only one combo text, and an item matching none of the
            // three adds no totals.
            if (this.cb_前后台.SelectedItem.ToString() == "后台报表")
            {
                this.txt_收付款统计.Text = this.txt_收付款统计.Text + "  微信:"
                    + Frame.CommFun.GetSumFrom_Dgv(this.dgv_收付款统计, "收_微信", "").ToString("0.00") + "；";
            }
            if (this.cb_前后台.SelectedItem.ToString() == "前台报表")
            {
                this.txt_收付款统计.Text = string.Concat(new string[]
                {
                    this.txt_收付款统计.Text,
                    "  微信:",
                    Frame.CommFun.GetSumFrom_Dgv(this.dgv_收付款统计, "收_微信", "").ToString("0.00"),
                    "  积分:",
                    Frame.CommFun.GetSumFrom_Dgv(this.dgv_收付款统计, "收_积分", "").ToString("0.00"),
                    "  支付宝:",
                    Frame.CommFun.GetSumFrom_Dgv(this.dgv_收付款统计, "收_支付宝", "").ToString("0.00"),
                    "  银行卡:",
                    Frame.CommFun.GetSumFrom_Dgv(this.dgv_收付款统计, "收_银行卡", "").ToString("0.00"),
                    "  通用消费券:",
                    Frame.CommFun.GetSumFrom_Dgv(this.dgv_收付款统计, "收_通用消费券", "").ToString("0.00"),
                    "；"
                });
            }
            if (this.cb_前后台.SelectedItem.ToString() == "混合报表")
            {
                this.txt_收付款统计.Text = this.txt_收付款统计.Text + "  付积分:"
                    + Frame.CommFun.GetSumFrom_Dgv(this.dgv_收付款统计, "付_积分", "").ToString("0.00") + "；";
            }

            // With the box checked, every row stays visible.
            if (chk_显示优惠付款方式.Checked)
            {
                return;
            }

            // Rows whose 是否优惠 cell reads "1" as text are hidden rather than removed, so they stay
            // in the bound table; the query result must have a 是否优惠 column for this lookup.
            for (int i = 0; i < this.dgv_收付款统计.Rows.Count; i++)
            {
                if (this.dgv_收付款统计.Rows[i].Cells["是否优惠"].Value.ToString() == "1")
                {
                    this.dgv_收付款统计.Rows[i].Visible = false;
                }
            }
        }
        /// <summary>
        /// Returns a fragment of the form " and 付款时间&gt;'start' and 付款时间&lt;'end'" with both bounds
        /// exclusive, for the caller to append to a query.
        /// </summary>
        private string getSQLcond_收付款统计()
        {
            string xianshi_cond;
            DateTime start, end;
            if (this.rb_按日收付款.Checked)
            {
                string[] regarray = new string[5];
                regarray[0] = " and 付款时间>'";
                // The time format puts a colon before the milliseconds, as
                // hour:minute:second:millisecond.
                regarray[1] = this.dtp_收付款统计._BeginDate.ToString("yyyy-MM-dd HH:mm:ss:fff");
                regarray[2] = "' and 付款时间<'";
                regarray[3] = this.dtp_收付款统计._EndDate.ToString("yyyy-MM-dd HH:mm:ss:fff");
                regarray[4] = "'";
                xianshi_cond = string.Concat(regarray);
            }
            else
            {
                // The last character of each year and month combo text is dropped and the rest
                // parsed; empty text makes Substring throw.
                var yy1 = Frame.DataType.strToInt(this.cb_收付款起始年.Text.Substring(0, this.cb_收付款起始年.Text.Length - 1));

                var mm1 = Frame.DataType.strToInt(this.cb_收付款起始月.Text.Substring(0, this.cb_收付款起始月.Text.Length - 1));

                var yy2 = Frame.DataType.strToInt(this.cb_收付款结束年.Text.Substring(0, this.cb_收付款结束年.Text.Length - 1));
                var mm2 = Frame.DataType.strToInt(this.cb_收付款结束月.Text.Substring(0, this.cb_收付款结束月.Text.Length - 1));
                // Both months start on day 1; the start month goes through getFirstDate and the
                // end month through getLastDate to give the range bounds.
                start = new DateTime(yy1, mm1, 1);
                end = new DateTime(yy2, mm2, 1);

                xianshi_cond = " and 付款时间>'" + Frame.DateFun.getFirstDate(start).ToString("yyyy-MM-dd HH:mm:ss:fff") + "' and 付款时间<'" + Frame.DateFun.getLastDate(end).ToString("yyyy-MM-dd HH:mm:ss:fff") + "'";
            }

            return xianshi_cond;
        }
        private void btn_查询收付款_Click(object sender, EventArgs e)
        {
            Refresh_收付款统计();
        }

        /// <summary>
        /// Only one of the date picker and the month panel is enabled, matching the mode
        /// getSQLcond_收付款统计 reads. The report then refreshes at once.
        /// </summary>
        private void rb_按日收付款_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_按日收付款.Checked)
            {
                this.dtp_收付款统计.Enabled = true;
                this.panel_收付款月.Enabled = false;
            }
            else
            {
                this.dtp_收付款统计.Enabled = false;
                this.panel_收付款月.Enabled = true;
            }
            Refresh_收付款统计();
        }
        #endregion

        /// <summary>
        /// Column visibility is set before the refresh: 后台报表 shows only 收_微信 of these five, 前台报表
        /// shows all except 付_积分, and any other item shows only 付_积分. All five columns must exist
        /// in the grid, since they are looked up by name.
        /// </summary>
        private void cb_前后台_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region
            if (this.cb_前后台.SelectedItem.ToString() == "后台报表")
            {
                dgv_收付款统计.Columns["收_微信"].Visible = true;
                dgv_收付款统计.Columns["收_积分"].Visible = false;
                dgv_收付款统计.Columns["收_支付宝"].Visible = false;
                dgv_收付款统计.Columns["付_积分"].Visible = false;
                dgv_收付款统计.Columns["收_通用消费券"].Visible = false;
            }
            else if (this.cb_前后台.SelectedItem.ToString() == "前台报表")
            {
                dgv_收付款统计.Columns["收_微信"].Visible = true;
                dgv_收付款统计.Columns["收_积分"].Visible = true;
                dgv_收付款统计.Columns["收_支付宝"].Visible = true;
                dgv_收付款统计.Columns["付_积分"].Visible = false;
                dgv_收付款统计.Columns["收_通用消费券"].Visible = true;
            }
            else
            {
                dgv_收付款统计.Columns["收_微信"].Visible = false;
                dgv_收付款统计.Columns["收_积分"].Visible = false;
                dgv_收付款统计.Columns["收_支付宝"].Visible = false;
                dgv_收付款统计.Columns["付_积分"].Visible = true;
                dgv_收付款统计.Columns["收_通用消费券"].Visible = false;
            }
            #endregion
            Refresh_收付款统计();
        }
        /// <summary>
        /// For every report type except "收付款统计" the range covers a single day from dtp_报表日期. For
        /// that type it covers the month picked in cb_报表年 and cb_报表月.
        /// </summary>
        private string getSQLCond_报表_日期()
        {
            DateTime date;
            string sqlcond = "";
            if (CurrentReportType != "收付款统计")
            {
                date = dtp_报表日期.Value;

                string[] regarray = new string[5];
                regarray[0] = " and 付款时间>'";
                regarray[1] = date.ToString("yyyy-MM-dd HH:mm:ss:fff");
                regarray[2] = "' and 付款时间<'";
                // The end bound is the picker value plus one day, so the window spans 24 hours
                // from the picker's value, time part included.
                regarray[3] = date.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss:fff");
                regarray[4] = "'";
                sqlcond = string.Concat(regarray);
            }
            else
            {
                // As in getSQLcond_收付款统计, one trailing character is stripped from each combo text
                // before parsing.
                var yy = Frame.DataType.strToInt(this.cb_报表年.Text.Substring(0, this.cb_报表年.Text.Length - 1));
                var mm = Frame.DataType.strToInt(this.cb_报表月.Text.Substring(0, this.cb_报表月.Text.Length - 1));
                date = new DateTime(yy, mm, 1);

                string[] regarray = new string[5];
                regarray[0] = " and 付款时间>'";
                // Start and end both come from the same month, so the range covers that single
                // month.
                regarray[1] = Frame.DateFun.getFirstDate(date).ToString("yyyy-MM-dd HH:mm:ss:fff");
                regarray[2] = "' and 付款时间<'";
                regarray[3] = Frame.DateFun.getLastDate(date).ToString("yyyy-MM-dd HH:mm:ss:fff");
                regarray[4] = "'";
                sqlcond = string.Concat(regarray);
            }

            return sqlcond;
        }
    }
}
