/*
 * Builds and shows a customer sales ranking for a chosen date range, and can compare each customer
 * with the period of equal length just before it. RefreshDgv_顾客排行 builds a customer filter from
 * the pinyin text box and the selected category tree node, then asks db_Customer for the ranking.
 * When previous-period calculation is on, it queries again through get_顾客排行_票条件(true) and fills a
 * previous amount and a percentage change for each row. It then binds the grid, writes count and
 * sum totals, and colors cells by the sign of the change. Refresh_DGV明细 loads the ticket detail
 * for the grid's current row.
 */
namespace Query
{
    using Frame;
    using Parameters;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmQ_销售排行榜 : FrmBaseFrame
    {
        /// <summary>
        /// Returns the date condition text for the ranking query. With is推算 true it shifts to the
        /// preceding window and, as a side effect, relabels the two comparison column headers with
        /// that window's dates.
        /// </summary>
        private string get_顾客排行_票条件(bool is推算)
        {
            string[] values = new string[] { DecryptString(4856), this.dtp_顾客排行._BeginDate.ToString(DecryptString(382)), DecryptString(4872), this.dtp_顾客排行._EndDate.ToString(DecryptString(382)), DecryptString(4900) };
            string str = string.Concat(values);
            if (is推算)
            {
                DateTime time = this.dtp_顾客排行._BeginDate;
                DateTime time2 = time.AddDays(-1.0);
                TimeSpan span = this.dtp_顾客排行._EndDate - this.dtp_顾客排行._BeginDate;
                // The previous window ends the day before the start and spans the same whole-day
                // difference. Start 11th and end 20th give span 9, time2 the 10th and time3 the
                // 1st, so the 1st to 10th is compared with the 11th to 20th. Days drops any
                // fractional part of the span.
                DateTime time3 = time2.AddDays(-span.Days);
                string[] textArray2 = new string[] { DecryptString(4856), time3.ToString(DecryptString(382)), DecryptString(4872), time2.ToString(DecryptString(382)), DecryptString(4900) };
                str = string.Concat(textArray2);
                string header = string.Concat(DecryptString(42326), time3.ToString(DecryptString(382)), DecryptString(42342), time2.ToString(DecryptString(382)));
                this.dgv_顾客排行.Columns[DecryptString(42718)].HeaderText = header;
                this.dgv_顾客排行.Columns[DecryptString(42742)].HeaderText = header;
            }
            // The closing fragment is appended in both branches, after the window has been chosen.
            str = str + DecryptString(42382);
            return str;
        }

        private void RefreshDgv_顾客排行()
        {
            string str = DecryptString(7560);
            bool flag = false;
            // Single quotes are doubled before the typed text is spliced three times into the
            // customer condition.
            string str2 = this.txt_拼音码.Text.Trim().Replace("'", "''");
            if (str2 != "")
            {
                str = string.Concat(str, DecryptString(42764), str2, DecryptString(42828));
                str = string.Concat(str, DecryptString(42838), str2, DecryptString(42828));
                str = string.Concat(str, DecryptString(42900), str2, DecryptString(26908));
            }
            // The category filter applies only when the tree is shown and a non-root node carrying
            // a tag is selected; a 分类ID of zero or less adds nothing.
            if (this.chk_显示分类树.Checked && this.custTree.SelectedNode != null && this.custTree.SelectedNode.Level != 0 && this.custTree.SelectedNode.Tag != null)
            {
                o_CustomerTree nodeTreeBy = (o_CustomerTree) this.custTree.SelectedNode.Tag;
                if (nodeTreeBy.分类ID > 0)
                {
                    str = string.Concat(str, DecryptString(42958), nodeTreeBy.分类编号, DecryptString(7624));
                }
            }
            // flag is passed to Select_销售排行 and is true only when the selected discount option
            // equals DecryptString(43020).
            if (this.cb_是否考虑优惠额.SelectedItem.ToString() == DecryptString(43020))
            {
                flag = true;
            }
            DataSet originalDataSet = new db_Customer().Select_销售排行(this.get_顾客排行_票条件(false), str, flag);
            // A null result clears the ranking, its totals and both dependent grids, so no rows
            // from an earlier query stay visible.
            if (originalDataSet == null)
            {
                this.dgv_顾客排行.DataSource = null;
                this.txt_顾客排行.Text = "";
                this.dgv_票.DataSource = null;
                this.dgv_明细.DataSource = null;
                return;
            }
            DataTable table = originalDataSet.Tables[0];
            // The two extra decimal columns are added on every refresh but are filled only in the
            // previous-period branch below.
            table.Columns.Add(DecryptString(43042), typeof(decimal));
            table.Columns.Add(DecryptString(42368), typeof(decimal));
            if (this.chk_计算前期.Checked)
            {
                DataSet previousDataSet = new db_Customer().Select_销售排行(this.get_顾客排行_票条件(true), str, flag);
                Frm_进度条 formProgressBar = null;
                // The progress window is shown only for more than 100 rows and is closed after the
                // loop.
                if (table.Rows.Count > 100)
                {
                    formProgressBar = new Frm_进度条();
                    formProgressBar.lb_Caption.Text = DecryptString(43058);
                    formProgressBar.Show();
                    formProgressBar.Refresh();
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    // Each ranking row is matched to the previous-period table by filtering a new
                    // DataView on the row's key cell; with no match the previous amount stays
                    // zero.
                    string filter = DecryptString(43096) + row[DecryptString(21936)].ToString();
                    decimal num4 = 0M;
                    if (previousDataSet != null)
                    {
                        DataView view = new DataView(previousDataSet.Tables[0]);
                        view.RowFilter = filter;
                        DataTable previousTable = view.ToTable();
                        if (previousTable != null && previousTable.Rows.Count != 0)
                        {
                            num4 = Convert.ToDecimal(previousTable.Rows[0][DecryptString(42514)].ToString());
                        }
                    }
                    decimal num3 = Convert.ToDecimal(row[DecryptString(42514)].ToString());
                    row[DecryptString(43042)] = num4;
                    // Percentage change, with 1 used as the divisor when the previous amount is
                    // zero. Previous 200 and current 250 give 50/200*100 = 25; previous 0 and
                    // current 50 give 5000.
                    decimal num5 = (num3 - num4) / ((num4 == 0M) ? 1M : num4);
                    num5 = num5 * 100M;
                    row[DecryptString(42368)] = num5;
                    if (formProgressBar != null)
                    {
                        formProgressBar.AddValue(table.Rows.Count, i);
                    }
                }
                if (formProgressBar != null)
                {
                    formProgressBar.Close();
                }
                formProgressBar = null;
            }
            this.dgv_顾客排行.DataSource = table;
            // The totals text joins the row count with two column sums, each formatted with
            // DecryptString(4366).
            string[] totals = new string[] { DecryptString(25186), this.dgv_顾客排行.RowCount.ToString(), DecryptString(43110), Frame.CommFun.GetSumFrom_Dgv(this.dgv_顾客排行, DecryptString(43126), "").ToString(DecryptString(4366)), DecryptString(43146), Frame.CommFun.GetSumFrom_Dgv(this.dgv_顾客排行, DecryptString(43162), "").ToString(DecryptString(4366)), DecryptString(5680) };
            this.txt_顾客排行.Text = string.Concat(totals);
            // A further sum is appended only for operators who hold the right named by these two
            // values.
            if (biz_Right.os_NowOperatorRights.HaveRight(DecryptString(4830), DecryptString(4838)))
            {
                this.txt_顾客排行.Text = string.Concat(this.txt_顾客排行.Text, DecryptString(43182), Frame.CommFun.GetSumFrom_Dgv(this.dgv_顾客排行, DecryptString(42234), "").ToString(DecryptString(604)), DecryptString(5680));
            }
            this.setDGV商品排行背景色_顾客排行();
        }

        /// <summary>
        /// Reapplies the sign-based cell colors after a header click, so the rows as now shown are
        /// colored again.
        /// </summary>
        private void dgv_顾客排行_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.setDGV商品排行背景色_顾客排行();
        }

        private void Refresh_DGV明细()
        {
            // Without a selected ranking row there is no customer key to query, so the detail grid
            // is left as it is.
            if (this.dgv_顾客排行.CurrentRow == null)
            {
                return;
            }
            // The detail uses its own date picker rather than the ranking range, so its dates can
            // differ from the ranking's.
            string[] values = new string[] { DecryptString(17082), this.dtp_顾客排行_票._BeginDate.ToString(DecryptString(382)), DecryptString(17096), this.dtp_顾客排行_票._EndDate.ToString(DecryptString(382)), DecryptString(4900) };
            string str = string.Concat(values);
            str = string.Concat(str, DecryptString(43198), this.dgv_顾客排行.CurrentRow.Cells[DecryptString(21936)].Value.ToString());
            str = str + DecryptString(43222);
            DataSet dateSet = new db_YingSF_rec().SelectPiaoDetailBy顾客(str);
            if (dateSet != null)
            {
                this.dgv_明细.DataSource = dateSet.Tables[0];
                string[] list2 = new string[] { DecryptString(25186), this.dgv_明细.RowCount.ToString(), DecryptString(43110), Frame.CommFun.GetSumFrom_Dgv(this.dgv_明细, DecryptString(36522), "").ToString(DecryptString(4366)), DecryptString(43254), Frame.CommFun.GetSumFrom_Dgv(this.dgv_明细, DecryptString(43270), "").ToString(DecryptString(4366)), DecryptString(6048) };
                this.txt_合计票.Text = string.Concat(list2);
            }
            else
            {
                // A null result clears the detail grid and its totals text.
                this.dgv_明细.DataSource = null;
                this.txt_合计票.Text = "";
            }
        }

        /// <summary>
        /// Colors the cell named by DecryptString(42718) from the sign of the change column: red
        /// when positive, green when negative. A zero change sets no color, so the cell keeps any
        /// style it already had.
        /// </summary>
        private void setDGV商品排行背景色_顾客排行()
        {
            decimal num2;
            foreach (DataGridViewRow row in this.dgv_顾客排行.Rows)
            {
                num2 = Convert.ToDecimal(row.Cells[DecryptString(42742)].Value.ToString());
                if (num2 > 0M)
                {
                    row.Cells[DecryptString(42718)].Style.BackColor = Color.Red;
                }
                if (num2 < 0M)
                {
                    row.Cells[DecryptString(42718)].Style.BackColor = Color.Green;
                }
            }
        }
    }
}
