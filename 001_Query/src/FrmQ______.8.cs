/*
 * Queries finance records over date ranges and shows the results in grids, with a summary line
 * under each grid. The cash-flow query sends a date condition to db_FinanceRecord. The usage
 * statistics build a full SQL statement from a template, then bind and format the result. The
 * chosen categories are kept in _ColumnNames_资金使用统计 as a comma-separated list. Both SQL builders
 * and iscolumnsName read that list. Changing the selection or the grouping combo re-runs the
 * statistics query through PerformClick.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Frame;
using Parameters;
using Finance;
using System.Data.SqlClient;
using Common;

namespace Query
{
    public partial class FrmQ_费用曲线图 : FrmBaseFrame
    {
        #region 基本信息
        /// <summary>
        /// Returns true only when name exactly equals one entry of the comma-separated list, and
        /// blank entries are skipped. Entries are compared untrimmed, so "工资" matches in "奖金,工资"
        /// but not in "奖金, 工资".
        /// </summary>
        bool iscolumnsName(string name, string columnNames)
        {
            string[] strArr = columnNames.Split(',');
            foreach (string obj in strArr)
            {
                if (obj.Trim() == "")
                    continue;
                if (name == obj)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 资金流动表
        void btn_查询_资金流动表_Click(object sender, EventArgs e)
        {
            string sql = "";

            // Spans whole days, from the begin date at 0:0:0 to the end date at 23:59:59. Both
            // dates are written as yyyy/M/d inside quotes.
            sql = "日期 between '" + dtp_资金流动表._BeginDate.ToString("yyyy/M/d") + " 0:0:0' and '" + dtp_资金流动表._EndDate.ToString("yyyy/M/d") + " 23:59:59'";

            DataSet myset = new db_FinanceRecord().SelectByCond_资金流动表(sql);

            // A null dataset leaves the grid empty and skips the summary text.
            if (myset == null)
            {
                dgv_资金流动表.DataSource = null;
                return;
            }
            dgv_资金流动表.DataSource = myset.Tables[0];

            // The count is the number of grid rows. The three amounts come from the first row only
            // and are shown with the "N" format, which adds group separators and decimals.
            txt_Sum资金流动表.Text = "收入合计：" + dgv_资金流动表.Rows.Count.ToString()
                + " 资金收入：" + decimal.Parse(myset.Tables[0].Rows[0]["资金收入"].ToString()).ToString("N")
                + "  资金支出：" + decimal.Parse(myset.Tables[0].Rows[0]["资金支出"].ToString()).ToString("N")
                + "  资金流量：" + decimal.Parse(myset.Tables[0].Rows[0]["资金流量"].ToString()).ToString("N");
        }
        #endregion

        #region 资金统计表
        string getCond_资金统计表_按月统计()
        {
            // The brace placeholders are replaced below. Grouping by year and month gives one row
            // per month, and max(日期) is the latest record date in that month.
            string condStr = "Select {合计列}{奖金列}{工资列},Year(日期) 年,Month(日期) 月,max(日期) 日期 from db_FinanceRecord"
                + " where 日期 >= '{开始日期} 0:0:0' and 日期 <= '{结束日期} 23:59:59'"
                + " group by Year(日期),Month(日期) order by 年,月 ";
            string str奖金 = ",sum(奖金) 奖金";
            string str工资 = ",sum(工资) 工资";
            // Builds an expression such as "(0+isnull(sum([A]),0)+isnull(sum([B]),0)) 合计". The
            // leading 0 keeps it valid when nothing is selected, which yields "(0) 合计". Doubling ]
            // keeps a name that contains it inside the bracketed identifier.
            string colNameStr = "(0";
            string columnName = "";

            string[] columnNameArr = _ColumnNames_资金使用统计.Split(',');
            for (int i = 0; i < columnNameArr.Length; i++)
            {
                columnName = columnNameArr[i];
                if (columnName.Trim() == "")
                    continue;
                colNameStr = colNameStr + "+isnull(sum([" + columnName.Replace("]", "]]") + "]),0)";
            }
            colNameStr = colNameStr + ") 合计";

            condStr = condStr.Replace("{合计列}", colNameStr);
            // The bonus and wage sums are added only when those names are in the selection.
            // Otherwise the placeholder is replaced with an empty string, so no stray comma is
            // left behind.
            if (iscolumnsName("奖金", _ColumnNames_资金使用统计))
                condStr = condStr.Replace("{奖金列}", str奖金);
            else
                condStr = condStr.Replace("{奖金列}", "");
            if (iscolumnsName("工资", _ColumnNames_资金使用统计))
                condStr = condStr.Replace("{工资列}", str工资);
            else
                condStr = condStr.Replace("{工资列}", "");

            condStr = condStr.Replace("{开始日期}", dtp_资金使用统计._BeginDate.ToString("yyyy/M/d"));
            condStr = condStr.Replace("{结束日期}", dtp_资金使用统计._EndDate.ToString("yyyy/M/d"));

            return condStr;
        }
        /// <summary>
        /// Uses the same template and substitutions as the monthly query, but groups by 分类 and has
        /// no year or month columns.
        /// </summary>
        string getCond_资金统计表_按经营分类统计()
        {
            string condStr = "Select 分类,{合计列}{奖金列}{工资列},max(日期) 日期 from db_FinanceRecord"
                + " where 日期 >= '{开始日期} 0:0:0' and 日期 <= '{结束日期} 23:59:59'"
                + " group by 分类";
            string str奖金 = ",sum(奖金) 奖金";
            string str工资 = ",sum(工资) 工资";
            string colNameStr = "(0";
            string columnName = "";

            string[] columnNameArr = _ColumnNames_资金使用统计.Split(',');
            for (int i = 0; i < columnNameArr.Length; i++)
            {
                columnName = columnNameArr[i];
                if (columnName.Trim() == "")
                    continue;
                colNameStr = colNameStr + "+isnull(sum([" + columnName.Replace("]", "]]") + "]),0)";
            }
            colNameStr = colNameStr + ") 合计";

            condStr = condStr.Replace("{合计列}", colNameStr);
            if (iscolumnsName("奖金", _ColumnNames_资金使用统计))
                condStr = condStr.Replace("{奖金列}", str奖金);
            else
                condStr = condStr.Replace("{奖金列}", "");
            if (iscolumnsName("工资", _ColumnNames_资金使用统计))
                condStr = condStr.Replace("{工资列}", str工资);
            else
                condStr = condStr.Replace("{工资列}", "");

            condStr = condStr.Replace("{开始日期}", dtp_资金使用统计._BeginDate.ToString("yyyy/M/d"));
            condStr = condStr.Replace("{结束日期}", dtp_资金使用统计._EndDate.ToString("yyyy/M/d"));
            return condStr;
        }
        void btn_查询_资金使用统计_Click(object sender, EventArgs e)
        {
            DataSet ds = null;
            dgv_资金统计表.DataSource = null;

            DataTable dataTable = null;

            // In monthly mode the result goes through convertColumnRowForDataTable with the
            // selected names and "分类". In any other mode the first table is bound unchanged.
            if (cb_分类统计.Text == "按月统计")
            {
                ds = Frame.Database.base_db.dbFunction.GetDataSet(getCond_资金统计表_按月统计());
                if (ds != null)
                    dataTable = convertColumnRowForDataTable(ds.Tables[0], _ColumnNames_资金使用统计, "分类");
            }
            else
            {
                ds = Frame.Database.base_db.dbFunction.GetDataSet(getCond_资金统计表_按经营分类统计());
                if (ds != null)
                    dataTable = ds.Tables[0];
            }

            if (dataTable == null)
            {
                dgv_资金统计表.DataSource = null;
                txt_资金使用统计.Text = "";
                return;
            }

            dgv_资金统计表.DataSource = dataTable;
            // Runs before the per-column tweaks below, so the left alignment set for 分类 and 年月
            // overrides the right alignment applied here.
            setDgv_金额格式(dataTable);
            // Each tweak is guarded by Contains because the columns present depend on the branch
            // taken. 分类 is frozen only in monthly mode.
            if (dgv_资金统计表.Columns.Contains("分类"))
            {
                dgv_资金统计表.Columns["分类"].Frozen = cb_分类统计.Text == "按月统计";
                dgv_资金统计表.Columns["分类"].DisplayIndex = 0;
                dgv_资金统计表.Columns["分类"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgv_资金统计表.Columns["分类"].Width = 75;
            }
            if (dgv_资金统计表.Columns.Contains("合计"))
            {
                dgv_资金统计表.Columns["合计"].Width = 150;
            }
            if (dgv_资金统计表.Columns.Contains("年月"))
            {
                dgv_资金统计表.Columns["年月"].DisplayIndex = 0;
                dgv_资金统计表.Columns["年月"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgv_资金统计表.Columns["年月"].Width = 150;
            }

            txt_资金使用统计.Text = "总计：" + dgv_资金统计表.Rows.Count.ToString();

            // The totals are read from the first row of the bound table.
            if (cb_分类统计.Text == "按月统计")
            {
                txt_资金使用统计.Text = txt_资金使用统计.Text + " 工资合计：" + decimal.Parse(dataTable.Rows[0]["工资"].ToString()).ToString("N");
                txt_资金使用统计.Text = txt_资金使用统计.Text + " 奖金合计：" + decimal.Parse(dataTable.Rows[0]["奖金"].ToString()).ToString("N");
            }
            else
            {
                txt_资金使用统计.Text = txt_资金使用统计.Text + " 总合计：" + decimal.Parse(dataTable.Rows[0]["合计"].ToString()).ToString("N");
            }
        }

        /// <summary>
        /// Walks grid columns by index, from 0 to the table's column count. It relies on the grid
        /// columns lining up with the table columns, and sets right alignment and the "N" number
        /// format on each one.
        /// </summary>
        void setDgv_金额格式(DataTable dataTable)
        {
            DataGridViewColumn column;
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                column = dgv_资金统计表.Columns[i];
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                column.DefaultCellStyle.Format = "N";

            }
        }

        /// <summary>
        /// The dialog starts from the current list. On OK the returned list replaces it and the
        /// query runs again; any other result leaves both unchanged.
        /// </summary>
        void btn_选择项目_资金使用统计_Click(object sender, EventArgs e)
        {
            FrmD_选择经营分类 frm = new FrmD_选择经营分类();
            frm._ColumnNames = _ColumnNames_资金使用统计;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _ColumnNames_资金使用统计 = frm._ColumnNames;
                btn_查询_资金使用统计.PerformClick();
            }
        }
        /// <summary>
        /// Re-runs the statistics query so the grid follows the newly chosen grouping.
        /// </summary>
        void cb_分类统计_SelectedIndexChanged(object sender, EventArgs e)
        {
            btn_查询_资金使用统计.PerformClick();
        }
        #endregion
    }
}
