/*
 * Drives an inventory statistics form. The category tree, a barcode-or-name text box, the selected
 * goods row, a warehouse box and a date range are combined into one SQL condition. That condition
 * feeds a goods list query and a purchase, return, sale and stock report query, whose rows fill
 * two grids and a totals line. A flag set once the form is shown lets tree selections trigger
 * refreshes. A chart report is filled from a table whose last column labels each group and whose
 * other columns hold series values.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Query
{
    public partial class FrmQ_进销存统计 : Frame.FrmBaseFrame
    {
        public FrmQ_进销存统计()
        {
            InitializeComponent();
        }

        #region 窗体事件

        private void FrmQ_进销存统计_Shown(object sender, EventArgs e)
        {
            Tree_Goods_明细.Refresh_Tree();
            Tree_Goods.Refresh_Tree();
            // Until this flag is set, AfterSelect on the detail tree returns without querying, so
            // selections made while both trees load do not run Refresh_Data.
            _是否刷新数据 = true;
        }
        /// <summary>
        /// Builds the condition string step by step and reuses it for both queries, then rebinds
        /// both grids and recomputes the totals.
        /// </summary>
        private void Refresh_Data()
        {
            string st_SqlWhere = "";
            string st_StoreList;
            DataSet ds;
            string st_StoreIN;
            DataSet ds_Report;

            // Level 0 is the root, so choosing it (or no node) adds no category filter; the node
            // Tag must carry the category object.
            if (Tree_Goods_明细.SelectedNode != null && Tree_Goods_明细.SelectedNode.Level != 0 && Tree_Goods_明细.SelectedNode.Tag != null)
            {
                Parameters.o_GoodsType goodsType = (Parameters.o_GoodsType)(Tree_Goods_明细.SelectedNode.Tag);
                st_SqlWhere += "分类1ID = '" + goodsType.分类ID + "'";
            }
            if (txt_编码.Text != "")
            {
                st_StoreIN = st_SqlWhere;
                string[] str_Where = new string[6];
                str_Where[0] = st_StoreIN;
                // Joins with and only when a category condition already exists, and doubles single
                // quotes in the typed text. Example: category 5 and text ab give 分类1ID = '5' and
                // (条码 like '%ab%' or 品名 like '%ab%').
                str_Where[1] = (st_StoreIN == "" ? "" : " and ") + "(条码 like '%";
                str_Where[2] = txt_编码.Text.Replace("'", "''");
                str_Where[3] = "%' or 品名 like '%";
                str_Where[4] = txt_编码.Text.Replace("'", "''");
                str_Where[5] = "%')";
                st_SqlWhere = string.Concat(str_Where);
            }
            // The goods list is queried before the product ID condition is added, so it lists
            // every product matching category and text; an empty condition becomes 1 = 1.
            ds = new Parameters.db_Goods().SelectByCond(" where " + (st_SqlWhere == "" ? "1 = 1" : st_SqlWhere));
            if (rb_商品统计.Checked && dgv_商品列表.CurrentRow != null)
            {
                // In per-product mode the report is narrowed to the goods grid's current row,
                // through the a. alias.
                st_SqlWhere += (st_SqlWhere == "" ? "" : " and ") + "a.商品ID = " + dgv_商品列表.CurrentRow.Cells["商品ID"].Value.ToString().Replace("'", "''") + "";
            }
            // "0" is passed when no warehouse is chosen.
            st_StoreList = "0";
            if (cb_仓库.Text != "" && this.cb_仓库.SelectedItem != null)
            {
                st_StoreList = this.cb_仓库.SelectedValue.ToString();
            }
            // Unlike the goods query, this condition is passed without a leading where.
            ds_Report = new Parameters.db_Goods().Select_进销存(st_SqlWhere == "" ? "1 = 1" : st_SqlWhere, dtp_日期1._BeginDate, dtp_日期1._EndDate, st_StoreList);
            // An empty result clears the grid instead of leaving rows from the last query.
            if (ds_Report != null && ds_Report.Tables[0].Rows.Count > 0)
            {
                dgv_商品.DataSource = ds_Report.Tables[0];
            }
            else
            {
                dgv_商品.DataSource = null;
            }
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                dgv_商品列表.DataSource = ds.Tables[0];
            }
            else
            {
                dgv_商品列表.DataSource = null;
            }
            // Totals are recomputed last because they read from the freshly bound report grid.
            JiSuan_合计();
        }
        private void JiSuan_合计()
        {
            if (dgv_商品.Rows.Count < 1)
            {
                txt_合计.Text = "";
                return;
            }
            // Each figure sums one report column; quantity columns 1 to 6 and amount columns 1 to
            // 5 are summed, with no amount for loss. The #.00 format shows 1234.5 as 1234.50 and 0
            // as .00.
            txt_合计.Text = "     总采购数：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "数量1", "").ToString("#.00") + "     总采购金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "金额1", "").ToString("#.00") + "     总退货数：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "数量2", "").ToString("#.00") + "     总退货金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "金额2", "").ToString("#.00") +
                "     总销售数：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "数量3", "").ToString("#.00") + "     总销售金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "金额3", "").ToString("#.00") + "     总销退数：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "数量4", "").ToString("#.00") + "     总销退金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "金额4", "").ToString("#.00") +
                "     总盘点数：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "数量5", "").ToString("#.00") + "     总盘点金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "金额5", "").ToString("#.00") + "     总损耗数：" + Frame.CommFun.GetSumFrom_Dgv(dgv_商品, "数量6", "").ToString("#.00");
        }

        #endregion

        private void btn_查询_采购明细_Click(object sender, EventArgs e)
        {
            Refresh_Data();
        }



        private void Tree_Goods_明细_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!(_是否刷新数据))
            {
                return;
            }
            Refresh_Data();
        }

        #region 打印及报表

        private void ShowReport()
        {
            grid_view.Refresh();
        }
        
        private void gReport_Initialize()
        {
            DataTable dt;
            string st_Data;
            Int16 n, i, j, k;
            Int16 i_GroupCount, i_SeriesCount;
            int i_Divisor;

            // Later settings override the chart stored in this layout file.
            gReport.LoadFromFile(Frame.global_Set.ReportPath + "\\商品数量统计报表.grf");

            gReport.ControlByName("Chart").AsChart.Title = "商品数量统计图";
            gReport.ControlByName("Chart").AsChart.XAxisLabel = "类别";

            // Only these two texts change the chart type; any other text keeps the type saved in
            // the layout file.
            switch (cb_图形状.Text)
            {
                case "曲线图":
                    gReport.ControlByName("Chart").AsChart.ChartType = grproLib.GRChartType.grctCurveLineChart;
                    break;
                case "折线图":
                    gReport.ControlByName("Chart").AsChart.ChartType = grproLib.GRChartType.grctBarChart;
                    break;
            }

            if (rb_数.Checked)
            {
                gReport.ControlByName("Chart").AsChart.YAxisLabel = "数量";
            }
            else if (rb_金额.Checked)
            {
                gReport.ControlByName("Chart").AsChart.YAxisLabel = "金额";
            }

            dt = Get_Data();

            i_GroupCount = 0;
            i_SeriesCount = 0;
            if (dt != null)
            {
                i_GroupCount = (Int16)dt.Rows.Count;
                // The last column holds the group label, so a table with columns 数量, 金额 and 类别
                // gives 2 series labelled 数量 and 金额.
                i_SeriesCount = (Int16)(dt.Columns.Count - 1);
                gReport.ControlByName("Chart").AsChart.GroupCount = i_GroupCount;
                gReport.ControlByName("Chart").AsChart.SeriesCount = i_SeriesCount;
                gReport.ControlByName("Chart").AsChart.ValueVisible = true;

                for (n = 0; n < i_SeriesCount; n++)
                {
                    gReport.ControlByName("Chart").AsChart.set_SeriesLabel(n, dt.Columns[n].ColumnName.ToString());
                }
                // With a single series the legend is hidden.
                if (i_SeriesCount <= 1)
                {
                    gReport.ControlByName("Chart").AsChart.LegendVisible = false;
                }

                for (i = 0; i < i_GroupCount; i++)
                {
                    st_Data = dt.Rows[i][i_SeriesCount].ToString();
                    // Group labels longer than 10 characters are cut to their first 10.
                    if (st_Data.Trim().Length > 10)
                    {
                        st_Data = st_Data.Substring(0, 10);
                    }
                    gReport.ControlByName("Chart").AsChart[i] = st_Data;
                }
            }

            // A divisor of 1 leaves values unscaled; they are still rounded to two places.
            i_Divisor = 1;
            if (dt.Rows.Count > 0)
            {
                for (j = 0; j < dt.Rows.Count; j++)
                {
                    for (k = 0; k < i_SeriesCount; k++)
                    {
                        st_Data = dt.Rows[j][k].ToString();
                        // Blank cells are charted as 0, and 7.126 is plotted as 7.13; set_Value
                        // takes series k and group j.
                        gReport.ControlByName("Chart").AsChart.set_Value(k, j, Math.Round(double.Parse(st_Data == "" ? "0" : st_Data) / i_Divisor, 2));
                    }
                }
                gReport.ControlByName("Chart").AsChart.XAxisTextFormat = "#.00";
            }
        }

        #endregion
    }
}
