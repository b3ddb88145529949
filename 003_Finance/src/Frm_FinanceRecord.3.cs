/*
 * Builds a SQL condition from the selected tab's tree node, date range, void checkbox and query
 * control, fetches matching finance records with it, and binds them to that tab's grid.
 * RefreshData calls GetCond, passes the string to SelectFinanceRecordByCond, fills the grid and
 * total text, then runs the per-tab pass that labels transfer rows. The transfer passes pair each
 * row whose category cell is "-2" with the record one ID above or below it, chosen by the sign of
 * the amount. All three stages branch on tabControl_查账.SelectedTab, so the same tab must stay
 * selected during one refresh.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Frame;
using DtBase = Parameters.db_FinanceRecord;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;


namespace Finance
{
    public partial class Frm_FinanceRecord : FrmBaseFrame
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetCond()
        {
            // Starts with an always-true clause so every later piece can be appended with a
            // leading " and ".
            string cond = "where 1=1";
            if (tabControl_查账.SelectedTab == tabItem_资产)
            {
                // The root, 总计, 固定资产 and 成本价 nodes add no category filter; any other node's Tag is
                // read as a numeric 资产分类ID, e.g. Tag 7 appends " and 资产分类ID=7".
                if (tree_资产.SelectedNode == null || tree_资产.SelectedNode.Tag.ToString() == "资产账目")
                    cond = cond + "";
                else if (tree_资产.SelectedNode.Tag.ToString() == "总计")
                    cond = cond + "";
                else if (tree_资产.SelectedNode.Tag.ToString() == "固定资产")
                    cond = cond + "";
                else if (tree_资产.SelectedNode.Tag.ToString() == "成本价")
                    cond = cond + "";
                else if (tree_资产.SelectedNode.Tag != null)
                    cond = cond + " and 资产分类ID=" + Convert.ToInt32(tree_资产.SelectedNode.Tag);

                // The end date gets " 23:59:59" appended so records from any time on the last day
                // still fall inside the between range.
                string[] A = new string[6];
                A[0] = cond;
                A[1] = " and 日期 between '";
                A[2] = date_日期资产._strBeginDate;
                A[3] = "' and '";
                A[4] = date_日期资产._strEndDate;
                A[5] = " 23:59:59'";
                cond = string.Concat(A);
                // Unless the checkbox is ticked, only rows whose 已作废 is null or 0 are kept.
                cond = cond + (chk_显示作废项资产.Checked ? "" : " and isnull(已作废,0)=0");
                // The query control's extra condition is appended only when it is non-empty.
                if (Query_资产查询.getWhere() != "")
                    cond = cond + " and " + Query_资产查询.getWhere();
            }
            else
            {
                // No node or the root 经营账目 node adds no filter; 主营业务收入 and 主营业务成本 filter on 收入或支出,
                // 其他 keeps rows whose 经营分类ID is null or not positive, and any other Tag is a
                // numeric 经营分类ID.
                if (tree_经营.SelectedNode != null && tree_经营.SelectedNode.Tag.ToString() != "经营账目")
                {
                    if (tree_经营.SelectedNode.Tag.ToString() == "主营业务收入")
                        cond = cond + " and 收入或支出='收入'";
                    else if (tree_经营.SelectedNode.Tag.ToString() == "主营业务成本")
                        cond = cond + " and 收入或支出='支出'";
                    else if (tree_经营.SelectedNode.Tag.ToString() == "其他")
                        cond = cond + " and isnull(经营分类ID,0)<=0";
                    else if (tree_经营.SelectedNode.Tag != null)
                        cond = cond + " and 经营分类ID=" + Convert.ToInt32(tree_经营.SelectedNode.Tag);
                }

                string[] A = new string[6];
                A[0] = cond;
                A[1] = " and 日期 between '";
                A[2] = date_日期经营._strBeginDate;
                A[3] = "' and '";
                A[4] = date_日期经营._strEndDate;
                A[5] = " 23:59:59'";
                cond = string.Concat(A);
                cond = cond + (chk_显示作废项经营.Checked ? "" : " and isnull(已作废,0)=0");
                if (Query_经营查询.getWhere() != "")
                    cond = cond + " and " + Query_经营查询.getWhere();
            }
            // The ordering is part of the returned string, so the caller receives a where clause
            // followed by an order by.
            cond = cond + " order by 日期 desc, 费用记录ID desc";
            return cond;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshData()
        {
            string Cond = GetCond();
            System.Data.DataSet ds;
            ds = (System.Data.DataSet)new DtBase().SelectFinanceRecordByCond(Cond, 0);
            // When the result exceeds _BigDgvCount rows a message dialog is shown; the same
            // threshold later makes the transfer passes skip their work.
            if (ds != null && ds.Tables[0].Rows.Count > _BigDgvCount)
            {
                FrmD_CommonDialog frmD_CommonDialog = new FrmD_CommonDialog();
                frmD_CommonDialog.ShowMsg("脱密中");
            }

            if (tabControl_查账.SelectedTab == tabItem_资产)
            {
                dgv_资产.DataSource = ((ds == null) ? null : ds.Tables[0]);
                // The count comes from the bound grid and the total from Sum(金额) over the table;
                // an empty table yields an empty sum text.
                txt_资产合计.Text = (ds != null) ? ("共计：" + dgv_资产.RowCount.ToString() + "个 合计：" + ds.Tables[0].Compute("Sum(金额)", "").ToString()) : "";
                this.RowPrintColor("资产", dgv_资产);
                do_Dgv填充流转字段_资产(ds);
            }
            else
            {
                dgv_经营.DataSource = ((ds == null) ? null : ds.Tables[0]);
                txt_经营合计.Text = (ds != null) ? ("共计：" + dgv_经营.RowCount.ToString() + "个 合计：" + ds.Tables[0].Compute("Sum(金额)", "").ToString()) : "";
                this.RowPrintColor("经营", dgv_经营);
                do_Dgv填充流转字段_经营(ds);
            }
        }

        /// <summary>
        /// Labels asset rows whose category cell is "-2" with the direction and category of their
        /// paired record; returns early for an empty grid, one over _BigDgvCount rows, or a null
        /// data set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void do_Dgv填充流转字段_资产(System.Data.DataSet ds)
        {
            if (dgv_资产.Rows.Count < 1)
                return;
            if (dgv_资产.Rows.Count > _BigDgvCount)
                return;
            if (ds == null)
                return;

            for (int i = 0; i < dgv_资产.Rows.Count; i = i + 1)
            {
                string organType = dgv_资产.Rows[i].Cells["资产经营分类ID"].Value.ToString();
                if (organType != "-2")
                    continue;

                int rowIndex = Convert.ToInt32(dgv_资产.Rows[i].Cells["资产费用记录ID"].Value);
                decimal sum = Convert.ToDecimal(dgv_资产.Rows[i].Cells["资产金额"].Value);
                bool subTotal = (sum < 0);
                // A negative amount looks at the next ID, a positive one at the previous ID. E.g.
                // record 40 with -100 is matched to 41 and gets "转到:" plus 41's 资产分类ID, while
                // record 41 with +100 matches 40 and gets "转自:".
                rowIndex = subTotal ? rowIndex + 1 : rowIndex - 1;

                System.Data.DataView dv = new System.Data.DataView(ds.Tables[0]);
                dv.RowFilter = "费用记录ID=" + rowIndex.ToString();
                // A partner outside the filtered result leaves the row's cell unchanged.
                if (dv.Count < 1)
                    continue;

                string fieldname = subTotal ? "转到:" : "转自:";
                fieldname = fieldname + dv[0]["资产分类ID"].ToString();
                dgv_资产.Rows[i].Cells["流转_资金"].Value = fieldname;
            }
        }

        /// <summary>
        /// Same pairing as the asset pass, over the 经营 grid's columns; the label still takes the
        /// partner's 资产分类ID and is written to 流转_经营.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void do_Dgv填充流转字段_经营(System.Data.DataSet ds)
        {
            if (dgv_经营.Rows.Count < 1)
                return;
            if (dgv_经营.Rows.Count > _BigDgvCount)
                return;
            if (ds == null)
                return;

            for (int i = 0; i < dgv_经营.Rows.Count; i = i + 1)
            {
                string organType = dgv_经营.Rows[i].Cells["经营经营分类ID"].Value.ToString();
                if (organType != "-2")
                    continue;

                int rowIndex = Convert.ToInt32(dgv_经营.Rows[i].Cells["经营费用记录ID"].Value);
                decimal sum = Convert.ToDecimal(dgv_经营.Rows[i].Cells["经营金额"].Value);
                bool subTotal = (sum < 0);
                rowIndex = subTotal ? rowIndex + 1 : rowIndex - 1;

                System.Data.DataView dv = new System.Data.DataView(ds.Tables[0]);
                dv.RowFilter = "费用记录ID=" + rowIndex.ToString();
                if (dv.Count < 1)
                    continue;

                string fieldname = subTotal ? "转到:" : "转自:";
                fieldname = fieldname + dv[0]["资产分类ID"].ToString();
                dgv_经营.Rows[i].Cells["流转_经营"].Value = fieldname;
            }
        }
    }
}
