/*
 * Builds a monthly stock report and a per-product movement grid. Get_Data fetches monthly in/out
 * rows for the selected month range and optional goods category. It then appends one closing-stock
 * row per month, sorts the rows by date and pivots them on either amount or quantity. Tree and
 * chart-shape events re-run the report only while _是否刷新数据 is set. Selecting a product row loads
 * its movements for the chosen warehouse and then recalculates totals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;
using Common;
using Frame;

namespace Query  
{
    public partial class FrmQ_进销存统计 : FrmBaseFrame
    {
        private DataTable Get_Data()
        {
            DateTime startDate = DateFun.getFirstDate(dt_起始日期.Value.Date);

            DateTime endDate = DateFun.getLastDate(dt_结束日期.Value.Date);

            string[] colDp = new string[5];

            colDp[0] = " where 月份 >= '";

            colDp[1] = startDate.ToString("yyyy-MM");
            colDp[2] = "' and 月份 <= '";
            colDp[3] = endDate.ToString("yyyy-MM");
            colDp[4] = "'";

            string s_SQL = string.Concat(colDp);

            string s_Where = "";

            // Level 0 is the tree's top node, so selecting it applies no category filter.
            if (Tree_Goods.SelectedNode != null && Tree_Goods.SelectedNode.Level != 0 && Tree_Goods.SelectedNode.Tag != null)
            {
                o_GoodsType o_Type = (o_GoodsType)Tree_Goods.SelectedNode.Tag;

                // s_Where is reused for the monthly stock query, so the category filter applies to
                // both result sets.
                s_Where = s_Where + " and 分类1ID = '" + To_Sql_文本(o_Type.分类ID) + "'  ";
            }

            s_SQL = s_SQL + " " + s_Where;

            DataSet ds_1 = new db_Goods().Select_分月进销(s_SQL);

            DataTable dateTable = ds_1.Tables[0];

            DataSet ds_Month = null;

            DataRow drI = null;

            int i_Count = 0;

            // The i_Count limit stops the loop after 121 months, so longer ranges are cut off. A
            // 12-month range runs 12 times, one per month.
            for (DateTime currentDate = startDate; currentDate.Date <= DateFun.getLastDate(dt_结束日期.Value.Date) && i_Count < 121; currentDate = currentDate.AddMonths(1), i_Count++)
            {
                ds_Month = new db_Goods().Select_库存(s_Where, currentDate);

                // Months whose stock query returns no rows add nothing to the table.
                if (ds_Month != null && ds_Month.Tables[0].Rows.Count > 0)
                {
                    drI = dateTable.NewRow();
                    // The date is reset to the first of the month so every row for a month shares
                    // one key.
                    drI["日期"] = Convert.ToDateTime(currentDate.ToString("yyyy-MM-01"));
                    drI["结存"] = DataType.decimal_from_obj(ds_Month.Tables[0].Rows[0]["结存"]);
                    drI["起初金额"] = DataType.decimal_from_obj(ds_Month.Tables[0].Rows[0]["起初金额"]);
                    drI["类别"] = "月结存";
                    dateTable.Rows.Add(drI);
                }
            }

            // Sorting by 日期 before the pivot keeps the months in date order.
            DataView dateView = new DataView(dateTable);

            dateView.Sort = "日期";

            DataTable Query_Demand = dateView.ToTable();

            string colStr = "";

            if (rb_金额.Checked)
            {
                colStr = "起初金额";
            }
            else
            {
                colStr = "结存";
            }

            // rb_金额 picks the pivoted value: 起初金额 (amount) when checked, otherwise 结存 (quantity).
            return CrossTable.Make(Query_Demand, "日期", "类别", colStr);
        }

        private void btn_查询_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        private void rb_数_CheckedChanged(object sender, EventArgs e)
        {
            btn_查询.PerformClick();
        }

        private void Tree_Goods_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!_是否刷新数据)
            {
                return;
            }

            ShowReport();
        }

        private void cb_图形状_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!_是否刷新数据)
            {
                return;
            }


            if (cb_图形状.Text != "")
            {

                btn_查询.PerformClick();

            }
        }



        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Data loads only while the grid is empty, so returning to the tab keeps the rows
            // already loaded.
            if (dgv_商品.Rows.Count >= 1)
            {
                return;
            }

            if (tabControl1.SelectedTab == this.tabItem2)
            {
                Refresh_Data();
            }
        }

        private void rb_商品统计_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches refresh; only the list's visibility differs.
            if (rb_商品统计.Checked)
            {
                dgv_商品列表.Visible = true;


                Refresh_Data();
            }
            else
            {
                dgv_商品列表.Visible = false;

                Refresh_Data();
            }

        }

        private void dgv_商品列表_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!rb_商品统计.Checked)
            {
                return;
            }

            if (this.dgv_商品列表.CurrentRow == null)
            {
                return;
            }

            string s_SQL = "";

            s_SQL = s_SQL + "a.商品ID = '" + To_Sql_文本(dgv_商品列表.CurrentRow.Cells["商品ID"].Value.ToString()) + "' ";

            string DC_Stock_Sql = "";

            // When the warehouse text is "9119", no warehouse id is taken and "0" is passed to the
            // query.
            if (cb_仓库.Text != "9119")
            {
                DC_Stock_Sql = cb_仓库.SelectedValue.ToString();
            }

            db_Goods rep = new db_Goods();

            DataSet ds = rep.Select_进销存(s_SQL, dtp_日期1._BeginDate, dtp_日期1._EndDate, DC_Stock_Sql == "" ? "0" : DC_Stock_Sql);

            // DataSource is cleared first so an empty result leaves an empty grid rather than the
            // previous product's rows.
            dgv_商品.DataSource = null;

            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                dgv_商品.DataSource = ds.Tables[0];
            }

            JiSuan_合计();
        }

        private static string To_Sql_文本(object value)
        {
            // Single quotes are doubled to keep values inside SQL string literals; a null value
            // becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        private void txt_编码_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Enter key press, with no modifier keys, triggers the detail query.
            if (e.KeyData == Keys.Enter)
            {
                btn_查询_采购明细.PerformClick();
            }
        }
    }
}
