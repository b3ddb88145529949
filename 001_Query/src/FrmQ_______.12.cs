/*
 * A WinForms query form that lists ticket rows from Piao with a negative P_数量 for a date range,
 * shows each ticket's line items, and lists detail rows from Paying. On load, both date pickers
 * are set to run from midnight today to now. Grid columns that the settings or the operator's
 * rights hide are removed, then myInit binds the grids. getPiaoCond and getMingXiCond build the
 * SQL text from the date range, the name filter, the warehouse limit, the query controls' own
 * where-clause and the selected shop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Frame;
using Parameters;
using Common;
using System.Data;

namespace Query
{
    public partial class FrmQ_网店销售查询 : FrmBaseFrame
    {
        public FrmQ_网店销售查询()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Both rights must be read before myInit runs, because myInit removes the profit columns
        /// and getPiaoCond applies the warehouse limit based on these fields.
        /// </summary>
        private void FrmQ_销售查询_Load(object sender, EventArgs e)
        {
            // Formatting today as "yyyy-MM-dd" and appending midnight drops the time of day. For
            // example, at 14:30 the range becomes 00:00 to 14:30 today.
            DateTime dtStart = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_日期_采购明细._BeginDate = dtStart;
            this.dtp_日期1._BeginDate = dtStart;

            DateTime dtNow = DateTime.Now;
            this.dtp_日期_采购明细._EndDate = dtNow;
            this.dtp_日期1._EndDate = dtNow;

            cb_票状态.SelectedIndex = 0;
            cb_票明细状态.SelectedIndex = 0;

            if (!global_Set.Is_启用有效期)
            {
                this.dgv_明细.Columns.Remove("Z_批号");
                this.dgv_明细.Columns.Remove("Z_有效期");
                this.dgv_全部明细.Columns.Remove("Y_批号");
                this.dgv_全部明细.Columns.Remove("Y_有效期");
            }

            if (!IsShowSpec)
            {
                this.dgv_明细.Columns.Remove("Z_规格");
                this.dgv_全部明细.Columns.Remove("Y_规格");
            }

            this._IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");

            this._ISHave_全仓库查询权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "全仓库查询");

            this.myInit();
        }

        /// <summary>
        /// Sets the same date range again as the Load handler, then loads the ticket grid and the
        /// all-details grid before refreshing the query controls' column lists.
        /// </summary>
        private void myInit()
        {
            if (!this._IsHave_进价利润查看权)
            {
                this.dgv_票.Columns.Remove("P_总利润");
                this.dgv_票.Columns.Remove("P_利润率");
                this.dgv_票.Columns.Remove("P_进价");
                this.dgv_全部明细.Columns.Remove("Y_进价");
                this.dgv_全部明细.Columns.Remove("Y_进价利润");
                this.dgv_全部明细.Columns.Remove("Y_总进价");
            }

            // With auto-generation off, a bound DataTable shows only the columns defined on the
            // grid. Otherwise every selected column would appear, including the profit and cost
            // columns removed above.
            this.dgv_票.AutoGenerateColumns = false;
            this.dgv_明细.AutoGenerateColumns = false;
            this.dgv_全部明细.AutoGenerateColumns = false;

            this.cb_按赠品查询.SelectedIndex = 0;

            DateTime dtStart = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_日期_采购明细._BeginDate = dtStart;
            this.dtp_日期1._BeginDate = dtStart;

            DateTime dtNow = DateTime.Now;
            this.dtp_日期_采购明细._EndDate = dtNow;
            this.dtp_日期1._EndDate = dtNow;

            this.RefreshData_Piao();
            this.RefreshData_AllMingXi();

            this.Query_销售单.refresh_Dgv所有列();
            this.Query_销售明细.refresh_Dgv所有列();
        }

        /// <summary>
        /// The totals are summed from the bound grid, not from the query, so they cover exactly the
        /// rows shown. The profit and cost totals are added only with the right, since those
        /// columns exist only then.
        /// </summary>
        void RefreshData_Piao()
        {
            db_Piao_Out db = new db_Piao_Out();
            DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet(getPiaoCond());
            if (ds != null)
            {
                this.dgv_票.DataSource = ds.Tables[0];

                this.txt_票合计.Text = "↑记录数:" + this.dgv_票.Rows.Count + "单    总数量:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "S_数量", "") + "盒    总金额:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "P_总金额", "").ToString("0.00") + "元    总实收:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "P_实收金额", "").ToString("0.00") + "元    总积分:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "I_积分", "").ToString("0.00") + "分    总运费:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "P_运费", "").ToString("0.00") + "元";

                if (_IsHave_进价利润查看权)
                {
                    this.txt_票合计.Text = this.txt_票合计.Text + "    总利润:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "P_总利润", "").ToString("0.00") + "元";
                    this.txt_票合计.Text = this.txt_票合计.Text + "    总进价:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "P_进价", "").ToString("0.00") + "元";
                }
            }
            else
            {
                // A null DataSet clears the details grid too, so no line items from an earlier
                // ticket stay visible.
                this.dgv_票.DataSource = null;
                this.dgv_明细.DataSource = null;
                this.txt_票合计.Text = "";
            }

            string title = "销售单:" + this.dtp_日期1._BeginDate.ToString("yyyy-MM-dd") + "-" + this.dtp_日期1._EndDate.ToString("yyyy-MM-dd");
            this.dgvToolButton_销售单.Text = title;

            // The footer text repeats the summary line built above, so it must be set after that
            // line is final.
            this.dgvToolButton_销售单.TheEndText = this.txt_票合计.Text;
        }

        void RefreshData_MingXi()
        {
            db_Zhang_Out db = new db_Zhang_Out();
            // If no ticket is selected, or the selected row is the new-row placeholder, the detail
            // grid is emptied instead of queried.
            if (this.dgv_票.CurrentRow == null || this.dgv_票.CurrentRow.IsNewRow) { this.dgv_明细.DataSource = null; return; }
            DataSet ds = db.SelectZhangInfoByPiaoID(this.dgv_票.CurrentRow.Cells["销售票ID_销售单"].Value.ToString());
            if (ds != null)
                this.dgv_明细.DataSource = ds.Tables[0];
            else this.dgv_明细.DataSource = null;
        }

        /// <summary>
        /// Only the date part of each picker is used. Rows match when P_日期 &gt;= begin date and end
        /// date &gt;= P_日期. Quotes in user text are doubled, so O'Neil becomes '%O''Neil%'.
        /// </summary>
        string getPiaoCond()
        {
            string[] strs = new string[5];

            strs[0] = "select * from Piao where P_日期>='";
            strs[1] = this.dtp_日期1._BeginDate.ToString("yyyy-MM-dd");
            strs[2] = "' and '";
            strs[3] = this.dtp_日期1._EndDate.ToString("yyyy-MM-dd");
            strs[4] = "' >= P_日期 and P_数量<0";
            string temp = string.Concat(strs);

            if (!this.txt_拼音码.Text.Trim().Equals(""))
                temp += " and P_通关名 like '%" + this.txt_拼音码.Text.Trim().Replace("'", "''") + "%'";
            // The warehouse limit applies only when the operator lacks the all-warehouse right and
            // a nonzero LimitLibID is set.
            if (this._ISHave_全仓库查询权 == false && global_Set.LimitLibID != 0) temp += " and P_仓库=" + global_Set.LimitLibID.ToString();
            // getWhere is joined with " and " in every case, so it must return a valid predicate
            // on its own.
            temp += " and " + this.Query_销售单.getWhere();
            if (this.cb_票状态.SelectedItem != null && this.cb_票状态.SelectedItem.ToString() != "全部") temp += " and P_店铺='" + this.cb_票状态.SelectedItem.ToString().Replace("'", "''") + "'";
            return temp;
        }
        /// <summary>
        /// Builds the same date and negative-quantity base as getPiaoCond, with none of the other
        /// filters.
        /// </summary>
        string getPiaoCond_日期()
        {
            string[] strs = new string[5];

            strs[0] = "select * from Piao where P_日期>='";
            strs[1] = this.dtp_日期1._BeginDate.ToString("yyyy-MM-dd");
            strs[2] = "' and '";
            strs[3] = this.dtp_日期1._EndDate.ToString("yyyy-MM-dd");
            strs[4] = "' >= P_日期 and P_数量<0";
            return string.Concat(strs);
        }

        /// <summary>
        /// Reads from Paying and takes its range from the details date picker, not dtp_日期1.
        /// </summary>
        string getMingXiCond()
        {
            string[] strs = new string[5];

            strs[0] = "select * from Paying where P_日期>='";
            strs[1] = this.dtp_日期_采购明细._BeginDate.ToString("yyyy-MM-dd");
            strs[2] = "' and '";
            strs[3] = this.dtp_日期_采购明细._EndDate.ToString("yyyy-MM-dd");
            strs[4] = "' >= P_日期 and P_数量<0";
            string temp = string.Concat(strs);

            if (!this.txt_拼音码_销售明细.Text.Trim().Equals("")) temp += " and P_通关名 like '" + this.txt_拼音码_销售明细.Text.Trim().Replace("'", "''") + "%'";
            string giftType = this.cb_按赠品查询.Text;
            // A combo text of "1" keeps only zero-price rows and "2" only priced rows. Any other
            // text adds no price filter.
            if (giftType == "1") temp += " and I_售价=0";
            else if (giftType == "2") temp += " and I_售价<>0";

            temp += " and " + this.Query_销售明细.getWhere();

            if (this.cb_票明细状态.SelectedItem != null && this.cb_票明细状态.SelectedItem.ToString() != "全部") temp += " and P_店铺='" + this.cb_票明细状态.SelectedItem.ToString().Replace("'", "''") + "'";

            return temp;
        }
    }
}
