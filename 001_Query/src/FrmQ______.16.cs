/*
 * Builds a per-product ranking table, dt_result, for a chosen target month and comparison period.
 * initYt loads three DataTables through db_Zhang_Out and db_NowLib, reshapes each with
 * convertColumnRowForDataTable, and merges them row by row into dt_result, which dataGridViewX1
 * repaints. onlyDataQuery then recomputes each row's amount columns from prices read through
 * OleOperator and sums the selected grid rows into the summary labels; it runs after a filter
 * change or an edit of the 预估 column. writeReg and readReg store and restore control and
 * grid-column state under the "销售排行榜" key, and double-clicks link dataGridViewX1 rows to
 * dataGridViewX2 rows by product name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using Frame.MyControls;
using System.Data.OleDb;
using Common;
using Parameters;

namespace Query
{
    public partial class FrmQ_销售排行榜 : FrmBaseFrame
    {
        public FrmQ_销售排行榜()
        {
            // InitializeComponent must run first, because initDatas fills the combo boxes it
            // creates and initYt then reads their SelectedItem values.
            this.InitializeComponent();
            this.initDatas();
        }
        /// <summary>
        /// With BaseYear = Y, the target list holds 15 "yyyy-MM" items, (Y-1)-01 through Y-03.
        /// Index Month-1, with Month taken from DateTime.Now, picks a month of year Y-1: in month 5
        /// it selects (Y-1)-05.
        /// </summary>
        private void initDatas()
        {
            BaseYear = DateTimeX.CurrentYear;
            DateTime month = new DateTime(BaseYear - 1, 1, 1);
            for (int i = 1; i <= 15; i++)
            {
                this.cmb_AimMonth.Items.Add(month.AddMonths(i - 1).ToString("yyyy-MM"));
            }
            this.cmb_AimMonth.SelectedIndex = DateTime.Now.Month - 1;
            // The leading empty item shifts the month numbers so that each index equals its month.
            // SelectedIndex = Now.Month in month 5 therefore selects "5". The empty item makes
            // initYt compare against 上年同期.
            this.cmb_ContrastMonth.Items.Add("");
            for (int i = 1; i <= 12; i++)
            {
                this.cmb_ContrastMonth.Items.Add(i.ToString());
            }
            this.cmb_ContrastMonth.SelectedIndex = DateTime.Now.Month;
            // The first query runs inside the constructor, before the Load event.
            initYt();
        }
        private void FrmQ_销售排行榜_Load(object sender, EventArgs e)
        {
            this.rdb_本月且大于同期_CheckedChanged(null, null);
        }
        private void initYt()
        {
            // FlagWindow shows the "数据加载中..." state on gYu while the queries run, and fw.close()
            // at the end removes it.
            Other.FlagWindow fw = new Other.FlagWindow(this.gYu);
            fw.bgState = false;
            fw.bgStateText = "数据加载中...";
            fw.Update1();
            db_Zhang_Out modZho = new db_Zhang_Out();
            db_NowLib modNow = new db_NowLib();
            // Appending "-01" turns the "yyyy-MM" item into the first day of the chosen month.
            string aimDate = this.cmb_AimMonth.SelectedItem.ToString() + "-01";
            string contrastMatchTime, contrastDate, btnStr;
            btnStr = this.rdb_本月且大于同期.Checked ? "本月至 " : "今年累计 ";
            // An empty comparison item gives "上年同期" and an empty contrastDate. Item "3" gives
            // "今年3月" and contrastDate "<CurrentYear>-3", with no zero padding and no day part.
            contrastMatchTime = this.cmb_ContrastMonth.SelectedItem.ToString() == "" ? "上年同期" : "今年" + this.cmb_ContrastMonth.SelectedItem.ToString() + "月";
            contrastDate = contrastMatchTime == "上年同期" ? "" : DateTimeX.CurrentYear.ToString() + "-" + this.cmb_ContrastMonth.SelectedItem.ToString();
            DataTable dt_chaxunOut, dt_chaxunBack;
            DataTable dt_今年同期相比;
            #region 具体查询
            // The radio state goes to the query as the string "True" or "False".
            dt_chaxunOut = modZho.Select_经营利润(aimDate, contrastMatchTime, this.rdb_本月且大于同期.Checked.ToString(), contrastDate);
            // All three result tables are reshaped the same way, keyed on "日期", with the
            // product-line index passed as a string. Only the name column differs: the slow-sales
            // table uses "商品".
            dt_chaxunOut = CommonFunction.convertColumnRowForDataTable(dt_chaxunOut, "日期", this.cmb_ProductLine.SelectedIndex.ToString(), "商品名");
            // Both Tag casts throw InvalidCastException when a Tag holds a different type. A null
            // Tag is passed on as null.
            dt_chaxunBack = modZho.Select_经营退货((UDTP_MainTable)this.txt_GoodsName.Tag, (UDTP_MainTable)this.txt_Buywhere.Tag, aimDate, contrastMatchTime, this.rdb_本月且大于同期.Checked.ToString(), contrastDate);
            dt_chaxunBack = CommonFunction.convertColumnRowForDataTable(dt_chaxunBack, "日期", this.cmb_ProductLine.SelectedIndex.ToString(), "商品名");

            dt_今年同期相比 = modNow.Query_滞销品(this.rdb_本月且大于同期.Checked.ToString(), contrastDate);
            dt_今年同期相比 = CommonFunction.convertColumnRowForDataTable(dt_今年同期相比, "日期", this.cmb_ProductLine.SelectedIndex.ToString(), "商品");
            #endregion
            // After reshaping, the first column is renamed "商品名" because the loop below reads
            // every name through row["商品名"].
            dt_chaxunOut.Columns[0].ColumnName = "商品名";
            #region 录入具体数据
            // Despite its name, isEmpty holds a row index returned by ReturnRowByField.
            int isEmpty;//用以判断销售量是否为空
            string DaoBiao_Bill = "存根", DaoBiao_ShiFou = "是", DaoBiao_Amounts = "数量", DaoBiao_Good = "商品名";
            foreach (DataRow row in dt_chaxunOut.Rows)
            {
                DataRow newRow = this.dt_result.NewRow();
                newRow["商品名称"] = row["商品名"];
                if (this.rdb_提成.Checked)
                {
                    // In commission mode the quantity comes from ComboX.Return, keyed by the
                    // target month and product name, with the fixed "存根", "是" and "数量" arguments.
                    newRow["销售数量"] = ComboX.Return(this.cmb_AimMonth.SelectedItem.ToString(), row["商品名"].ToString(), DaoBiao_Bill, DaoBiao_ShiFou, DaoBiao_Amounts);
                    // Whatever value reads back from the row as anything other than a boxed int is
                    // replaced by 0.
                    if (!Convert.ToBoolean(newRow["销售数量"] is int))
                        newRow["销售数量"] = 0;
                    // The quantity commission is 2 per unit, so 30 units give 60.
                    newRow["销售数量提成"] = Convert.ToInt32(newRow["销售数量"]) * 2;
                    newRow["毛利润率提成"] = Convert.ToDouble(row["毛利润率"]);
                    newRow["附加提成金额"] = "";
                    // Only the "鸭" branch adds anything: 5000 when the name contains "鸭" past its
                    // first character (IndexOf > 0) and 毛利润率 is above 0.4. For example, 30 units
                    // of "烤鸭" at 0.45 give 60 + 5000 = 5060, while a name starting with "鸭" gives
                    // 60.
                    newRow["商品销售提成"] = Convert.ToInt32(newRow["销售数量提成"]) +
                        (
                        row["商品名"].ToString().IndexOf("鸭") > 0 && Convert.ToDouble(row["毛利润率"]) > 0.4 ? 5000 :
                        row["商品名"].ToString().IndexOf("桂") > 0 && Convert.ToDouble(row["毛利润率"]) > 0.1 ? 0 :
                        row["商品名"].ToString().IndexOf("鱿") > 0 && Convert.ToDouble(row["毛利润率"]) > 0.2 ? 0 :
                        row["商品名"].ToString().IndexOf("素食") > 0 && Convert.ToDouble(row["毛利润率"]) > 0.1 ? 0 :
                          0
                        );
                }
                else
                {
                    newRow["销售数量"] = row["销售数量"];
                }
                // The margin is stored rounded to 2 decimals, so 0.4567 becomes 0.46.
                newRow["毛利润率"] = Math.Round(Convert.ToDouble(row["毛利润率"]), 2);
                // The index found in dt_ResultB is applied to dt_chaxunBack rows, so the two
                // tables must keep the same row order. A result of 0 is treated as "not found",
                // and the three amount columns then get "0".
                isEmpty = CommonFunction.ReturnRowByField(this.dt_ResultB, true, "商品名称", row["商品名"].ToString());
                newRow["销售金额"] = (isEmpty != 0) ? dt_chaxunBack.Rows[isEmpty]["销售额"] : "0";
                newRow["采购金额"] = (isEmpty != 0) ? dt_chaxunBack.Rows[isEmpty]["采购额"] : "0";
                newRow["利润额"] = (isEmpty != 0) ? dt_chaxunBack.Rows[isEmpty]["利润额"] : "0";
                newRow["本年销售额"] = row["销售额"];
                newRow["前年销售额"] = row["销售量"]; ;
                newRow["滞销情况"] = "无";
                // isEmpty is reused for the slow-sales lookup. A positive index replaces "无" with
                // this year's sales, last year's sales and the difference percentage.
                if ((isEmpty = CommonFunction.ReturnRowByField(dt_今年同期相比, true, "商品", newRow["商品名称"].ToString())) > 0)
                    newRow["滞销情况"] = " 本年: " + dt_今年同期相比.Rows[isEmpty]["今年销售量"].ToString() +
                            "上年: " + dt_今年同期相比.Rows[isEmpty]["去年销售量"].ToString() + " 差值: " +
                            dt_今年同期相比.Rows[isEmpty]["差值百分比"].ToString();
                this.dt_result.Rows.Add(newRow);
            }
            #endregion
            // AcceptChanges marks the appended rows as Unchanged, so dt_result reports no pending
            // additions.
            this.dt_result.AcceptChanges();
            this.dataGridViewX1.Refresh();
            fw.close();
        }

        private void btnSureR_Click(object sender, EventArgs e)
        {
            initYt();
        }

        private void dgvfilter1_FilterStringChanged(object sender, EventArgs e)
        {
            // The text box shows ">0" when the filter string is empty. The DataView itself
            // receives the raw filter string, and an empty string removes the row filter.
            this.txt_Filter.Text = (this.dgvfilter1.FilterString == "") ? ">0" : this.dgvfilter1.FilterString;
            this.dt_result.DefaultView.RowFilter = this.dgvfilter1.FilterString;
            this.dataGridViewX1.Refresh();
            onlyDataQuery();
        }

        #region 综合计算部分
        /// 获取该销售线的货品利润额度等相关计算
        /// <summary>
        /// 该方法主要是针对当前所查询出来的数据进行一些基础的计算
        /// 如销售线的销售额度，利润额度，销售量等等
        /// </summary>
        private void onlyDataQuery()
        {
            /// 首先计算销售线所能得到的毛利润
            /// 得出每一款产品的利润额度
            string strNum;
            double dUnit;
            int totalAmounts;
            double workSaleValue;
            // Every dt_result row gets its three amount columns recomputed, whether or not the
            // view filter hides it. Each amount is 销售数量 times a price looked up per product.
            for (int i = 0; i < this.dt_result.Rows.Count; i++)
            {
                #region 计算选中行的利润额
                // This conversion sits outside the try, so a 销售数量 that cannot convert to int
                // throws.
                totalAmounts = System.Convert.ToInt32(this.dt_result.Rows[i]["销售数量"]);
                try
                {
                    // Both prices are read under "5.15.11" from "企业管理数据". If either read or
                    // conversion throws, both prices fall back to 0, and the row shows 0 for all
                    // three amounts.
                    strNum = OleOperator.ReadString("企业管理数据", false, new string[] { "5.15.11", this.dt_result.Rows[i]["商品名称"].ToString(), "进货价格" });
                    dUnit = Convert.ToDouble(strNum);
                    strNum = OleOperator.ReadString("企业管理数据", false, new string[] { "5.15.11", this.dt_result.Rows[i]["商品名称"].ToString(), "销售价格" });
                    workSaleValue = Convert.ToDouble(strNum);
                }
                catch
                {
                    dUnit = 0;
                    workSaleValue = 0;
                }

                // With 30 units, a sale price of 12.5 and a purchase price of 8, the row stores
                // "375", "240" and "135". Values are rounded to one decimal and stored as strings.
                double saleValue = workSaleValue * totalAmounts;
                double buyValue = dUnit * totalAmounts;
                this.dt_result.Rows[i]["销售金额"] = System.Math.Round(saleValue, 1).ToString();
                this.dt_result.Rows[i]["采购金额"] = System.Math.Round(buyValue, 1).ToString();
                this.dt_result.Rows[i]["利润额"] = System.Math.Round(saleValue - buyValue, 1).ToString();
                #endregion
            }
            #region 计算选择行的汇总结果
            double dTemporary;
            int iRowsIndex = this.dataGridViewX1.SelectedRows.Count;
            int[] iRows = new int[iRowsIndex];
            for (int iK = 0; iK < iRowsIndex; iK++)
            {
                // Grid row indexes are used directly as dt_result row indexes, so the totals
                // assume the grid lists rows in table order.
                iRows[iK] = System.Convert.ToInt32(this.dataGridViewX1.SelectedRows[iK].Index);
            }
            /// 计算销售额
            dTemporary = 0;
            for (int i = 0; i < iRowsIndex; i++)
            {
                string strSum = this.dt_result.Rows[iRows[i]]["销售金额"].ToString();
                try
                {
                    // Sales amounts that cannot be parsed are skipped silently. The profit and
                    // quantity loops below have no try, so a non-numeric value there throws
                    // FormatException.
                    dTemporary += Convert.ToDouble(strSum);
                }
                catch { }
            }
            // With no selected rows, every total stays 0.
            strNum = (System.Math.Round(dTemporary, 1)).ToString();
            this.lb_销售额.Text = "销售额：" + strNum;

            /// 计算利润额
            dTemporary = 0;
            for (int i = 0; i < iRowsIndex; i++)
            {
                dTemporary = dTemporary + Convert.ToDouble(this.dt_result.Rows[iRows[i]]["利润额"].ToString());
            }
            strNum = (System.Math.Round(dTemporary, 1)).ToString();
            this.lb_利润额.Text = "利润额：" + strNum;

            /// 计算记录条数
            this.lb_record.Text = "记录条数：" + this.dataGridViewX1.RowCount.ToString();

            /// 计算销售量
            dTemporary = 0;
            for (int i = 0; i < iRowsIndex; i++)
            {
                dTemporary = dTemporary + Convert.ToDouble(this.dt_result.Rows[iRows[i]]["销售数量"].ToString());
            }
            strNum = (System.Math.Round(dTemporary, 1)).ToString();
            this.lb_销售量.Text = "销售量：" + strNum;
            #endregion

        }
        #endregion

        /// <summary>
        /// The 15th day of the selected month goes through GetDateForQuarters, and the result sets
        /// dateInterval1's current date.
        /// </summary>
        private void cmb_AimMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateTime dt = DateTimeX.StringToDate(this.cmb_AimMonth.SelectedItem.ToString() + "-15");
            DateTime day = DateTimeX.GetDateForQuarters(dt);
            this.dateInterval1._CurrentDate = day;
        }

        private void dataGridViewX1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits in the 预估 column trigger the recalculation.
            if (this.dataGridViewX1.Columns["预估"].Index == e.ColumnIndex)
            {
                #region 计算选中行的利润额
                string strNum;
                double dUnit;
                int totalAmounts;
                double workSaleValue;
                totalAmounts = System.Convert.ToInt32(this.dataGridViewX1.Rows[e.RowIndex].Cells["销售数量"].Value);
                try
                {
                    strNum = OleOperator.ReadString("企业管理数据", false, new string[] { "5.15.11", this.dt_result.Rows[e.RowIndex]["商品名称"].ToString(), "进货价格" });
                    dUnit = Convert.ToDouble(strNum);
                    strNum = OleOperator.ReadString("企业管理数据", false, new string[] { "5.15.11", this.dt_result.Rows[e.RowIndex]["商品名称"].ToString(), "销售价格" });
                    workSaleValue = Convert.ToDouble(strNum);
                }
                catch
                {
                    dUnit = 0;
                    workSaleValue = 0;
                }

                // The cast unboxes 预估 directly, so the cell must hold a boxed double; an int or
                // string value throws InvalidCastException. The sale and purchase amounts here use
                // 预估 rather than 销售数量.
                this.dataGridViewX1.Rows[e.RowIndex].Cells["销售金额"].Value = Math.Round(workSaleValue * (Double)this.dataGridViewX1.Rows[e.RowIndex].Cells["预估"].Value, 1).ToString();
                this.dataGridViewX1.Rows[e.RowIndex].Cells["采购金额"].Value = System.Math.Round(dUnit * (Double)this.dataGridViewX1.Rows[e.RowIndex].Cells["预估"].Value, 1).ToString();
                // The profit is computed by parsing back the two strings written just above.
                this.dataGridViewX1.Rows[e.RowIndex].Cells["利润额"].Value = Math.Round(Convert.ToDouble(this.dataGridViewX1.Rows[e.RowIndex].Cells["销售金额"].Value) - Convert.ToDouble(this.dataGridViewX1.Rows[e.RowIndex].Cells["采购金额"].Value), 1).ToString();
                #endregion

                // onlyDataQuery then recomputes every dt_result row from 销售数量 and refreshes the
                // totals.
                onlyDataQuery();
            }
        }

        #region 模块化：菜单相应函数、野猪佩奇

        /// <summary>
        /// 返回全部表
        /// </summary>
        public override void 全部导入() { this.rdb_本月且大于同期.Checked = false; initYt(); }

        private void FrmQ_销售排行榜_FormClosing(object sender, FormClosingEventArgs e)
        {
            // writeReg runs after Dispose(false) and reads the controls' Name, Text and selection
            // state.
            this.Dispose(false);
            this.writeReg();
        }
        #endregion

        #region 注册表设置

        /// <summary>
        /// 窗体显示的配置注册表
        /// </summary>
        private void writeReg()
        {
            // Each control's value is stored under the "销售排行榜" key, using the control's Name as
            // the entry name.
            CommonX.SaveReg("销售排行榜", this.txt_Buywhere.Name, this.txt_Buywhere.Text);
            CommonX.SaveReg("销售排行榜", this.txt_GoodsName.Name, this.txt_GoodsName.Text);
            CommonX.SaveReg("销售排行榜", this.txt_SaleWhere.Name, this.txt_SaleWhere.Text);
            CommonX.SaveReg("销售排行榜", this.txt_Filter.Name, this.txt_Filter.Text);
            CommonX.SaveReg("销售排行榜", this.rdb_本月且大于同期.Name, this.rdb_本月且大于同期.Checked.ToString());
            CommonX.SaveReg("销售排行榜", this.rdb_提成.Name, this.rdb_提成.Checked.ToString());
            CommonX.SaveReg("销售排行榜", this.cmb_AimMonth.Name, this.cmb_AimMonth.SelectedIndex);
            CommonX.SaveReg("销售排行榜", this.cmb_ContrastMonth.Name, this.cmb_ContrastMonth.SelectedIndex);
            CommonX.SaveReg("销售排行榜", this.cmb_ProductLine.Name, this.cmb_ProductLine.SelectedIndex);


            // The order string lists every column name, each followed by a comma. The hidden
            // string wraps each hidden name in commas, as in ",A,,B,". readReg skips the empty
            // entries these produce.
            string lastColumns = "";
            foreach (DataGridViewColumn item in this.dataGridViewX1.Columns)
            {
                lastColumns += item.Name + ",";
            }
            CommonX.SaveReg("销售排行榜", this.dataGridViewX1.Name + "_showColumnsOrder", lastColumns);
            string NotColumns = "";
            foreach (DataGridViewColumn item in this.dataGridViewX1.Columns)
            {
                NotColumns += !item.Visible ? "," + item.Name + "," : "";
            }
            CommonX.SaveReg("销售排行榜", this.dataGridViewX1.Name + "_hidenColumnsOrder", NotColumns);
            // readReg expects each width entry in the form "name#width#visible".
            CommonX.SaveReg("销售排行榜", this.dataGridViewX1.Name + "_columnWidth", this.dgv_Columnswidth());
        }

        private void readReg()
        {
            string[] regBuf;
            CommonX.LoadReg("销售排行榜", this.txt_Buywhere, out regBuf);
            CommonX.LoadReg("销售排行榜", this.txt_SaleWhere, out regBuf);
            CommonX.LoadReg("销售排行榜", this.txt_GoodsName, out regBuf);
            CommonX.LoadReg("销售排行榜", this.txt_Filter, out regBuf);
            CommonX.LoadReg("销售排行榜", this.rdb_本月且大于同期, out regBuf);
            // The rdb_提成 handler runs only when LoadReg reports success, and it receives null
            // sender and args.
            if (CommonX.LoadReg("销售排行榜", this.rdb_提成, out regBuf))
            {
                this.rdb_提成_CheckedChanged(null, null);
            }
            CommonX.LoadReg("销售排行榜", this.cmb_AimMonth, out regBuf);
            CommonX.LoadReg("销售排行榜", this.cmb_ContrastMonth, out regBuf);
            CommonX.LoadReg("销售排行榜", this.cmb_ProductLine, out regBuf);

            /// 读取dgv选项的显示与否
            CommonX.LoadReg("销售排行榜", this.dataGridViewX1.Name + "_showColumnsOrder", out regBuf);
            if (regBuf != null)
            {
                foreach (string item in regBuf)
                {
                    if (item != "")
                    {
                        // Each listed column gets a DisplayIndex equal to its own position in the
                        // Columns collection.
                        this.dataGridViewX1.Columns[item].DisplayIndex = this.dataGridViewX1.Columns.IndexOf(this.dataGridViewX1.Columns[item]);
                    }
                }
            }
            /// 设置那些不显示的列
            CommonX.LoadReg("销售排行榜", this.dataGridViewX1.Name + "_hidenColumnsOrder", out regBuf);
            if (regBuf != null)
            {
                foreach (string item in regBuf)
                {
                    if (item != "")
                    {
                        this.dataGridViewX1.Columns[item].Visible = false;
                    }
                }
            }
            CommonX.LoadReg("销售排行榜", this.dataGridViewX1.Name + "_columnWidth", out regBuf);
            if (regBuf != null)
            {
                foreach (string item in regBuf)
                {
                    if (item != "")
                    {
                        string[] toRule = item.Split('#');
                        // Entries with fewer than three '#' parts are ignored. "利润额#80#True" sets
                        // that column to width 80 and makes it visible.
                        if (toRule.Length >= 3)
                        {
                            // When the stored name is missing from the grid, column 0 is renamed
                            // to it, so the lookups below resolve to that column.
                            if (!this.dataGridViewX1.Columns.Contains(toRule[0]))
                            {
                                this.dataGridViewX1.Columns[0].Name = toRule[0];
                            }
                            this.dataGridViewX1.Columns[toRule[0]].Width = System.Convert.ToInt32(toRule[1]);
                            // Width entries are applied after the hidden list, so their visibility
                            // flag wins over it.
                            this.dataGridViewX1.Columns[toRule[0]].Visible = System.Convert.ToBoolean(toRule[2]);
                        }
                    }
                }
            }
        }
        #endregion

        #region 双击产品DGV，定位并标记发货数量
        private void dataGridViewX2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.DataGridView.HitTestInfo dgv_hit = this.dataGridViewX2.HitTest(e.X, e.Y);
            int intIndex = -1;
            // Only a hit on a cell sets a row index. Headers and empty space leave -1, and nothing
            // is marked.
            if (dgv_hit.Type == System.Windows.Forms.DataGridViewHitTestType.Cell)
            {
                intIndex = System.Convert.ToInt32(dgv_hit.RowIndex);
            }
            if (intIndex >= 0)
                this.dataGridViewX2.Rows[intIndex].Cells["发货数量"].Value = 1.ToString();
        }

        private void dataGridViewX1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The selection in dataGridViewX2 is cleared even when the double-click misses a cell.
            this.dataGridViewX2.ClearSelection();
            System.Windows.Forms.DataGridView.HitTestInfo dgv_hit = this.dataGridViewX1.HitTest(e.X, e.Y);
            if (dgv_hit.Type == System.Windows.Forms.DataGridViewHitTestType.Cell)
            {
                int intIndex = System.Convert.ToInt32(dgv_hit.RowIndex);
                string Goods = this.dataGridViewX1.Rows[intIndex].Cells["商品名称"].Value.ToString();
                int rows = this.dataGridViewX2.Rows.Count;
                for (int K = 0; K < rows; K++)
                {
                    // Only the first dataGridViewX2 row whose 商品名 equals the clicked 商品名称 is
                    // marked with "1" and scrolled into view; the loop stops there.
                    if (this.dataGridViewX2.Rows[K].Cells["商品名"].Value.ToString() == Goods)
                    {
                        this.dataGridViewX2.Rows[K].Cells["发货数量"].Value = 1.ToString();
                        this.dataGridViewX2.FirstDisplayedScrollingRowIndex = K;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
        }
        #endregion
    }
}
