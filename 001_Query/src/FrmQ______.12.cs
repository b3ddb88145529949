/*
 * Shows two sales rankings: one by product and one by category. The product ranking runs the same
 * ranking query twice (with get_票查询条件(false) and with true), copies the matching second-query 数量
 * into a 红冲数量 column, derives a percentage 毛利 column from the two quantities, binds the grid and
 * colours cells from 毛利. The category ranking builds a condition string from its date picker and
 * the selected tree node, then reads the category code back out of that string for the query.
 * Selecting a category row loads its detail summary, using dates that the query button copied into
 * dtp_分类排行_帐.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Frame;
using Common;
using System.Drawing;
using Parameters;

namespace Query
{
    public partial class FrmQ_销售排行榜 : FrmBaseFrame
    {
        private void RefreshDgv_商品排行()
        {
            db_Piao_Out db = new db_Piao_Out();
            // Passing rb_区分供应商.Checked makes the query split rows by supplier, which the filter
            // below must mirror.
            DataSet ds商品排行 = db.Select_商品排行(get_票查询条件(false), get_商品查询条件(), rb_区分供应商.Checked);
            if (ds商品排行 == null)
            {
                dgv_商品排行.DataSource = null;
                txt_商品排行.Text = "";
                return;
            }
            // Both columns are added before binding because setDGV商品排行背景色 reads 毛利 in every grid
            // row.
            ds商品排行.Tables[0].Columns.Add("红冲数量", typeof(decimal));
            ds商品排行.Tables[0].Columns.Add("毛利", typeof(decimal));

            // Same query but with get_票查询条件(true); its rows are looked up per product below to
            // supply 红冲数量.
            DataSet ds商品排行_红冲 = db.Select_商品排行(get_票查询条件(true), get_商品查询条件(), rb_区分供应商.Checked);

            foreach (DataRow r in ds商品排行.Tables[0].Rows)
            {
                // The filter is built by concatenating raw values without quotes, so 货品ID and 供应商ID
                // must be values the DataView expression parser accepts as literals.
                string sfilter = "货品ID = " + r["货品ID"].ToString();
                if (rb_区分供应商.Checked)    //如果需要区分供应商,需要增加厂商编号的对比
                {
                    sfilter = sfilter + " and 供应商ID = " + r["供应商ID"].ToString();
                }

                decimal 数量_商品排行_红冲 = 0m;

                //如果有红冲票据,取出对应商品的红冲数量
                if (ds商品排行_红冲 != null)
                {
                    DataView dv = new DataView(ds商品排行_红冲.Tables[0]);
                    dv.RowFilter = sfilter;
                    DataTable dt = dv.ToTable();

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Only the first matching row is used; with no match the quantity stays 0.
                        数量_商品排行_红冲 = decimal.Parse(dt.Rows[0]["数量"].ToString());
                    }
                }

                decimal 数量_商品排行 = decimal.Parse(r["数量"].ToString());

                r["红冲数量"] = 数量_商品排行_红冲;
                // The divisor falls back to 1 when 红冲数量 is 0, to avoid division by zero. Examples:
                // 数量 10 and 红冲 0 gives 10 / 1 * 100 = 1000; 数量 10 and 红冲 5 gives 5 / 5 * 100 =
                // 100; 数量 2 and 红冲 5 gives -3 / 5 * 100 = -60, which is coloured red.
                decimal 毛利 = (数量_商品排行 - 数量_商品排行_红冲) / (0 == 数量_商品排行_红冲 ? 1 : 数量_商品排行_红冲);
                毛利 = 毛利 * 100;
                r["毛利"] = 毛利;                     //设置毛利
            }

            dgv_商品排行.DataSource = ds商品排行.Tables[0];

            txt_商品排行.Text = "总数: " + dgv_商品排行.RowCount + "    合计数量: " + Frame.CommFun.GetSumFrom_Dgv(dgv_商品排行, "数量", "").ToString("0.##") + "   合计金额:" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品排行, "金额", "").ToString("0.00") + "   ";

            // The profit total is shown only to operators with the 进价利润查看 right.
            if (biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看"))
            {
                txt_商品排行.Text = txt_商品排行.Text + "   合计利润:" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品排行, "利润", "").ToString("0.00") + "";
            }

            setDGV商品排行背景色();
        }
        private void dgv_商品排行_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Re-applies the cell colours after the grid is re-sorted by a header click.
            setDGV商品排行背景色();
        }
        private void setDGV商品排行背景色()
        {
            foreach (DataGridViewRow row in dgv_商品排行.Rows)
            {
                // Each row must hold a parseable 毛利 value, which RefreshDgv_商品排行 sets on every row
                // before binding.
                decimal 毛利 = decimal.Parse(row.Cells["毛利"].Value.ToString());

                if (毛利 >= 0)
                {
                    row.Cells["红冲数量"].Style.BackColor = Color.White;
                }
                if (毛利 < 0)
                {
                    row.Cells["红冲数量"].Style.BackColor = Color.Red;
                }
            }
        }
        private void btn_查询_Click(object sender, EventArgs e)
        {
            RefreshDgv_商品排行();
        }
        private void Tree_Goods_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshDgv_商品排行();           
        }
        private void rb_区分供应商_CheckedChanged(object sender, EventArgs e)
        {
            // The grid is refreshed first, so the supplier-split result is bound before the 厂商编号
            // column's visibility is set.
            RefreshDgv_商品排行();

            if (rb_区分供应商.Checked)
            {
                dgv_商品排行.Columns["厂商编号"].Visible = true;
            }
            else
            {
                dgv_商品排行.Columns["厂商编号"].Visible = false;
            }
        }


        private void RefreshDgv_分类排行()
        {
            //goods_type 为空表示按商品来统计
            string goods_type = "";
            bool b = false;

            // This text is sent to Select_分类排行 as its first argument, and it also carries the
            // category code parsed out below.
            string[] ss = new string[5];
            ss[0] = "起始时间: ";
            ss[1] = dtp_分类排行._BeginDate.ToString("yyyy-MM-dd");
            ss[2] = "     截始时间(不含): ";
            ss[3] = dtp_分类排行._EndDate.ToString("yyyy-MM-dd");
            ss[4] = "        ";
            string list = string.Concat(ss);

            // The root node (level 0) and untagged nodes add no code, which leaves goods_type
            // empty so that b becomes true.
            if (Tree_Goods_分类排行.SelectedNode != null && Tree_Goods_分类排行.SelectedNode.Level != 0 && Tree_Goods_分类排行.SelectedNode.Tag != null)
            {
                o_GoodsType ot = (o_GoodsType)Tree_Goods_分类排行.SelectedNode.Tag;
                list = list + "    分类层次码: [" + ot.分类编号 + "]";
            }

            if (list.Contains("    分类层次码: ["))
            {
                string sBegin = "分类层次码: [";
                string sEnd = "]";
                // The code is the text between "分类层次码: [" and the first "]". The date part has no
                // "]", so for example "...分类层次码: [0102]" yields "0102".
                int iBegin = list.IndexOf(sBegin) + sBegin.Length;
                int iEnd = list.IndexOf(sEnd);
                goods_type = list.Substring(iBegin, iEnd - iBegin);
            }

            if (goods_type == "")
            {
                b = true;
            }

            DataSet ds = null;
            ds = new db_Piao_Out().Select_分类排行(list, goods_type, b);
            if (ds == null)
            {
                dgv_分类排行.DataSource = null;
                txt_销售排行.Text = "";
                return;
            }

            dgv_分类排行.DataSource = ds.Tables[0];
            txt_销售排行.Text = "总数: " + dgv_分类排行.RowCount + "    合计数量: " + Frame.CommFun.GetSumFrom_Dgv(dgv_分类排行, "数量", "").ToString("0.##") + "   合计金额:" + Frame.CommFun.GetSumFrom_Dgv(dgv_分类排行, "金额", "").ToString("0.00");
        }
        private void btn_查询_分类排行_Click(object sender, EventArgs e)
        {
            // Saves the queried dates for the detail view, so row selections keep using them even
            // if dtp_分类排行 is changed afterwards without querying.
            dtp_分类排行_帐._BeginDate = dtp_分类排行._BeginDate;
            dtp_分类排行_帐._EndDate = dtp_分类排行._EndDate;

            RefreshDgv_分类排行();
        }
        private void Tree_Goods_分类排行_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshDgv_分类排行();
        }
        private void dgv_分类排行_SelectionChanged(object sender, EventArgs e)
        {
            string str_svalue = "";
            DataSet ds = null;

            // SelectionChanged can fire with no current row, for example while the grid is being
            // rebound.
            if (dgv_分类排行.CurrentRow == null)
            {
                return;
            }

            string[] ss = new string[5];
            ss[0] = "起始时间(含): ";
            ss[1] = dtp_分类排行_帐._BeginDate.ToString("yyyy-MM-dd");
            ss[2] = "     截始时间(不含): ";
            ss[3] = dtp_分类排行_帐._EndDate.ToString("yyyy-MM-dd");
            ss[4] = "        ";

            str_svalue = string.Concat(ss);
            // The selected row's 层次码 is appended in the same bracketed form that the category
            // query uses.
            str_svalue = str_svalue + "    分类层次码: [" + dgv_分类排行.CurrentRow.Cells["层次码"].Value.ToString() + "]";

            ds = new db_Piao_Out().Select_销售明细汇总(str_svalue);
            if (ds == null)
            {
                dgv_全部明细.DataSource = null;
                txt_合计分类排行帐.Text = "";
                return;
            }
            dgv_全部明细.DataSource = ds.Tables[0];

            txt_合计分类排行帐.Text = "合计: " + dgv_全部明细.RowCount + " 条";
        }
    }

}
