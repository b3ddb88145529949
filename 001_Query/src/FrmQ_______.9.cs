/*
 * Partial form class covering two tabs, 资产 and 经营, which share one query shape but use separate
 * grids, trees, date pickers, checkboxes and filter controls. GetCond builds the SELECT text for
 * whichever tab is selected from the tree node, date range, 作废 checkbox and the filter control's
 * getWhere() output. The tree, checkbox and filter-control handlers all call RefreshData. The two
 * do_Dgv填充流转字段 methods fill the 附件数 column for rows marked 流转, and RowPrintColor tints rows
 * whenever a grid becomes visible.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Parameters;
using Common;
using Frame;
using Finance;

namespace Query
{
    public partial class FrmQ_费用登记查询 : FrmBaseFrame
    {
        /// <summary>
        /// Does nothing when the grid is empty, so no query is run for an empty tab.
        /// </summary>
        void do_Dgv填充流转字段_资产()
        {
            if (dgv_资产.Rows.Count < 1)
            {
                return;
            }
            string[] sqlParts = new string[5];
            // Self-joins 会计核算主表 (aliased 会计核算明细) to sum 附件数 per 链接编号 for 链接关系 '5102', 类型 '3', 价款类型
            // '1' rows inside the 资产 date range. Grouping makes each 链接编号 appear at most once, so
            // dv[0] below is the only match.
            sqlParts[0] = @"select 会计核算明细.链接编号, sum(会计核算明细.附件数) as 附件数 FROM  会计核算主表 会计核算明细 
                INNER JOIN 会计核算主表 ON (会计核算明细.所属单位ID = 会计核算主表.所属单位ID) AND (会计核算明细.年度 = 会计核算主表.年度) AND 
                (会计核算明细.确认月 = 会计核算主表.确认月) AND (会计核算明细.类型 = 会计核算主表.类型) AND (会计核算明细.链接编号 = 会计核算主表.记录编号)
                where 会计核算明细.链接关系='5102' and 会计核算主表.价款类型='1' AND 会计核算明细.计算日期 between '";
            // Dates are written into the SQL text as yyyy-MM-dd HH:mm:ss between quotes, so both
            // ends of the range are inclusive.
            sqlParts[1] = date_日期资产._BeginDate.ToString("yyyy-MM-dd HH:mm:ss");
            sqlParts[2] = "' and '";
            sqlParts[3] = date_日期资产._EndDate.ToString("yyyy-MM-dd HH:mm:ss");
            sqlParts[4] = "' AND 会计核算明细.类型='3' group by 会计核算明细.链接编号";
            string sql = string.Concat(sqlParts);
            DataSet p_Dset = Frame.Database.base_db.dbFunction.GetDataSet(sql);
            if (p_Dset == null)
            {
                return;
            }
            for (int i = 0; i < dgv_资产.Rows.Count; i++)
            {
                // Only rows whose 资产流转 cell reads exactly "是" are filled, and every other row is
                // left untouched.
                string s_流转 = Convert.ToString(dgv_资产.Rows[i].Cells["资产流转"].Value);
                if (!string.Equals(s_流转, "是"))
                {
                    continue;
                }
                int l_id = Convert.ToInt32(dgv_资产.Rows[i].Cells["资产编号"].Value);
                // The sign of the 资产ID cell decides the direction. For example, 资产编号 100 with a
                // positive 资产ID looks up 链接编号 101 and writes "+" followed by its sum, while zero
                // or a negative value looks up 99 and writes "-".
                decimal i_附件数 = Convert.ToDecimal(dgv_资产.Rows[i].Cells["资产ID"].Value);
                bool b_增加 = i_附件数 > 0;
                int l_链接 = b_增加 ? l_id + 1 : l_id - 1;
                // Each row builds a fresh DataView over the same result table, so one row's
                // RowFilter never affects another row's lookup.
                DataView dv = new DataView(p_Dset.Tables[0]);
                dv.RowFilter = "[链接编号] = " + l_链接.ToString();
                // If no linked record falls in the date range, the 附件数 cell keeps whatever it
                // already held.
                if (dv.Count < 1)
                {
                    continue;
                }
                string i_value = b_增加 ? "+" : "-";
                i_value = i_value + Convert.ToString(dv[0]["附件数"]);
                dgv_资产.Rows[i].Cells["附件数"].Value = i_value;
            }
        }
        /// <summary>
        /// Same steps as the 资产 version, but it reads the 经营 grid columns (经营流转, 经营编号, 经营ID) and
        /// the 经营 date range.
        /// </summary>
        void do_Dgv填充流转字段_经营()
        {
            if (dgv_经营.Rows.Count < 1)
            {
                return;
            }
            string[] sqlParts = new string[5];
            sqlParts[0] = @"select 会计核算明细.链接编号, sum(会计核算明细.附件数) as 附件数 FROM  会计核算主表 会计核算明细 
                INNER JOIN 会计核算主表 ON (会计核算明细.所属单位ID = 会计核算主表.所属单位ID) AND (会计核算明细.年度 = 会计核算主表.年度) AND 
                (会计核算明细.确认月 = 会计核算主表.确认月) AND (会计核算明细.类型 = 会计核算主表.类型) AND (会计核算明细.链接编号 = 会计核算主表.记录编号)
                where 会计核算明细.链接关系='5102' and 会计核算主表.价款类型='1' AND 会计核算明细.计算日期 between '";
            sqlParts[1] = date_日期经营._BeginDate.ToString("yyyy-MM-dd HH:mm:ss");
            sqlParts[2] = "' and '";
            sqlParts[3] = date_日期经营._EndDate.ToString("yyyy-MM-dd HH:mm:ss");
            sqlParts[4] = "' AND 会计核算明细.类型='3' group by 会计核算明细.链接编号";
            string sql = string.Concat(sqlParts);
            DataSet p_Dset = Frame.Database.base_db.dbFunction.GetDataSet(sql);
            if (p_Dset == null)
            {
                return;
            }
            for (int i = 0; i < dgv_经营.Rows.Count; i++)
            {
                string s_流转 = Convert.ToString(dgv_经营.Rows[i].Cells["经营流转"].Value);
                if (!string.Equals(s_流转, "是"))
                {
                    continue;
                }
                int l_id = Convert.ToInt32(dgv_经营.Rows[i].Cells["经营编号"].Value);
                decimal i_附件数 = Convert.ToDecimal(dgv_经营.Rows[i].Cells["经营ID"].Value);
                bool b_增加 = i_附件数 > 0;
                int l_链接 = b_增加 ? l_id + 1 : l_id - 1;
                DataView dv = new DataView(p_Dset.Tables[0]);
                dv.RowFilter = "[链接编号] = " + l_链接.ToString();
                if (dv.Count < 1)
                {
                    continue;
                }
                string i_value = b_增加 ? "+" : "-";
                i_value = i_value + Convert.ToString(dv[0]["附件数"]);
                dgv_经营.Rows[i].Cells["附件数"].Value = i_value;
            }
        }
        /// <summary>
        /// sKind is the column prefix, so "资产" reads the 资产报销额度 column.
        /// </summary>
        private void RowPrintColor(string sKind, DataGridView dgv)//-----不同类型的报销字段显示颜色区分-----
        {
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (dgv.Rows[i].Cells[sKind + "报销额度"].Value == null)
                {
                    // Null cells are set to 0 first so the ToString comparison below cannot throw.
                    dgv.Rows[i].Cells[sKind + "报销额度"].Value = 0;
                }
                if (dgv.Rows[i].Cells[sKind + "报销额度"].Value.ToString() == "7-0-7-0-7")
                {
                    // Setting SelectionBackColor to the same LightYellow keeps the tint visible
                    // while the row is selected.
                    dgv.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightYellow;
                    dgv.Rows[i].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightYellow;
                }
            }
        }

        #region Office 事件函数
        /// <summary>
        /// Returns a complete SQL string, filters and ORDER BY included, for the currently selected
        /// tab. Any tab other than 资产 takes the 经营 branch.
        /// </summary>
        string GetCond()
        {
            // "where 1=1" lets every later filter be appended as " and ..." with no check on
            // whether it is the first one.
            string cond = "select filesnd.*, pzsi.fldqyzt from filesnd left join pzsi on pzsi.fldid = filesnd.fldpzid where 1=1";
            if (tabControl_Main.SelectedTab == tabItem_资产)
            {
                // A null selection or the root node 资产 adds no tree filter. Names that are neither
                // a listed special value nor an integer also add nothing.
                if (tree_资产.SelectedNode != null && tree_资产.SelectedNode.Name.ToString() != "资产")
                {
                    if (tree_资产.SelectedNode.Name.ToString() == "-1")
                    {
                        cond += " and (filesnd.fldlbid != 10234)";
                    }
                    else if (tree_资产.SelectedNode.Name.ToString() == "-2")
                    {
                        cond += " and (pzsi.fldqyzt != 8)";
                    }
                    else if (tree_资产.SelectedNode.Name.ToString() == "-3")
                    {
                        cond += " and (filesnd.fldzcid = 0)";
                    }
                    else if (int.TryParse(tree_资产.SelectedNode.Name, out _))
                    {
                        // Any other numeric node name filters on filesnd.fldzcid.
                        cond = string.Concat(cond, " and filesnd.fldzcid = ", Convert.ToInt32(tree_资产.SelectedNode.Name));
                    }
                }
                string[] Conds_资产 = new string[6];
                Conds_资产[0] = cond;
                Conds_资产[1] = " and filesnd.fldrq between '";
                Conds_资产[2] = date_日期资产._BeginDate.ToString("yyyy-MM-dd HH:mm:ss");
                Conds_资产[3] = "' and '";
                Conds_资产[4] = date_日期资产._EndDate.ToString("yyyy-MM-dd HH:mm:ss");
                Conds_资产[5] = "'";
                cond = string.Concat(Conds_资产);
                // Unless the checkbox is ticked, only rows with fldzyzt = 0 are returned.
                cond += chk_显示作废项资产.Checked ? "" : " and (filesnd.fldzyzt = 0)";
                // getWhere() is called twice, once to test for empty and once to append, and its
                // text is added to the SQL unchanged.
                if (Query_资产分类.getWhere() != "")
                {
                    cond = string.Concat(cond, " and ", Query_资产分类.getWhere());
                }
            }
            else
            {
                // The 经营 tree has no "-3" case, and its numeric node names filter filesnd.fldflhj
                // rather than fldzcid.
                if (tree_经营.SelectedNode != null && tree_经营.SelectedNode.Name.ToString() != "经营")
                {
                    if (tree_经营.SelectedNode.Name.ToString() == "-1")
                    {
                        cond += " and (filesnd.fldlbid != 10234)";
                    }
                    else if (tree_经营.SelectedNode.Name.ToString() == "-2")
                    {
                        cond += " and (pzsi.fldqyzt != 8)";
                    }
                    else if (int.TryParse(tree_经营.SelectedNode.Name, out _))
                    {
                        cond = string.Concat(cond, " and filesnd.fldflhj = ", Convert.ToInt32(tree_经营.SelectedNode.Name));
                    }
                }
                string[] Conds_经营 = new string[6];
                Conds_经营[0] = cond;
                Conds_经营[1] = " and filesnd.fldrq between '";
                Conds_经营[2] = date_日期经营._BeginDate.ToString("yyyy-MM-dd HH:mm:ss");
                Conds_经营[3] = "' and '";
                Conds_经营[4] = date_日期经营._EndDate.ToString("yyyy-MM-dd HH:mm:ss");
                Conds_经营[5] = "'";
                cond = string.Concat(Conds_经营);
                cond += chk_显示作废项经营.Checked ? "" : " and (filesnd.fldzyzt = 0)";
                if (query_经营分类.getWhere() != "")
                {
                    cond = string.Concat(cond, " and ", query_经营分类.getWhere());
                }
            }
            // Results are always sorted by fldrq, whichever tab is active.
            cond += " order by filesnd.fldrq";
            return cond;
        }
        #endregion

        #region 控件事件函数
        private void tree_资产_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshData();
        }
        private void tree_经营_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshData();
        }
        private void chk_显示作废项经营_CheckedChanged(object sender, EventArgs e)
        {
            RefreshData();
        }
        private void chk_显示作废项资产_CheckedChanged(object sender, EventArgs e)
        {
            RefreshData();
        }
        /// <summary>
        /// The highlight is reapplied each time the grid becomes visible. Hiding the grid changes
        /// nothing.
        /// </summary>
        private void dgv_资产_VisibleChanged(object sender, EventArgs e)
        {
            if (dgv_资产.Visible)
            {
                RowPrintColor("资产", dgv_资产);
            }
        }
        private void dgv_经营_VisibleChanged(object sender, EventArgs e)
        {
            if (dgv_经营.Visible)
            {
                RowPrintColor("经营", dgv_经营);
            }
        }
        private void Query_资产分类_MagicQuery查询事件()
        {
            RefreshData();
        }
        private void query_经营分类_MagicQuery查询事件()
        {
            RefreshData();
        }
        #endregion

    }
}
