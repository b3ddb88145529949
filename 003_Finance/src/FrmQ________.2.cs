/*
 * Drives the payable ledger grid dgv_往来. Each row holds either a stock-in ticket ID (入库票ID_票) or a
 * payment record ID (付款记录ID), and every handler here branches on that. Clicking the 票号_票 cell
 * opens a detail dialog chosen by 记录类型. A header click re-greys the columns that do not apply to
 * each row and refills 来源 from the database. The lookup button finds the payments linked to the
 * current ticket and moves the grid to one of them through set_定位.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Finance
{
    public partial class FrmQ_往来记录_应付 : Frame.FrmBaseFrame
    {

        private void ShowWangLaiDetail(int rowIndex)
        {
            string str = this.dgv_往来.Rows[rowIndex].Cells["记录类型"].Value.ToString();
            // The ticket ID wins when it is non-blank; otherwise the payment record ID is used. So
            // pID holds a different kind of ID depending on the row.
            string pID = "";
            if (this.dgv_往来.Rows[rowIndex].Cells["入库票ID_票"].Value != null
                && this.dgv_往来.Rows[rowIndex].Cells["入库票ID_票"].Value.ToString().Trim() != "")
            {
                pID = this.dgv_往来.Rows[rowIndex].Cells["入库票ID_票"].Value.ToString();
            }
            else
            {
                pID = this.dgv_往来.Rows[rowIndex].Cells["付款记录ID"].Value.ToString();
            }

            // This test comes after the ID lookup. 合计 and 期初 rows still read 付款记录ID before they
            // return with a message.
            if (str.Trim() == "合计" || str.Trim() == "期初")
            {
                MessageBox.Show(str + "无明细");
                return;
            }

            if (str.Trim() == "收款单" || str.Trim() == "付款单")
            {
                // 收款单 and 付款单 rows both open this dialog with the same "收款" flag and the
                // payment-side pID.
                FrmD_YingSF_PiaoDetail y10update = new FrmD_YingSF_PiaoDetail();
                y10update._收款或付款 = "收款";
                y10update._付款记录ID = pID;
                y10update.ShowDialog();
            }
            else
            {
                //采购票
                FrmD_PiaoDetail piaoupdate = new FrmD_PiaoDetail();
                // Any record type not matched above is opened as a purchase ticket.
                piaoupdate._票类型 = FrmD_PiaoDetail.PiaoType.采购票;
                piaoupdate._票ID = pID;
                piaoupdate.ShowDialog();
            }
        }

        private void dgv_往来_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex >= 0)
                {
                    // Header clicks give index -1 and are filtered out above. Only the 票号_票 column
                    // opens details.
                    if (this.dgv_往来.Columns[e.ColumnIndex].Name == "票号_票")
                    {
                        this.ShowWangLaiDetail(e.RowIndex);
                    }
                }
            }
        }
        /// <summary>
        /// 排序后刷新行样式和付款票据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_往来_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // One query object serves every row in the loop.
            Parameters.db_YingSF_rec rec = new Parameters.db_YingSF_rec();
            for (int i = 0; i < this.dgv_往来.Rows.Count; i++)
            {
                //非票据记录
                if (this.dgv_往来.Rows[i].Cells["入库票ID_票"].Value == null
                    || this.dgv_往来.Rows[i].Cells["入库票ID_票"].Value.ToString().Trim() == "")
                {
                    // Positional indexes 3 to 7 depend on the grid's column order. They are greyed
                    // when the row has no ticket ID.
                    for (int j = 3; j < 8; j++)
                    {
                        this.dgv_往来.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                    }
                }
                //非付款记录
                if (this.dgv_往来.Rows[i].Cells["付款记录ID"].Value == null
                    || this.dgv_往来.Rows[i].Cells["付款记录ID"].Value.ToString().Trim() == "")
                {
                    // Columns 9 to 17 are greyed on rows with no payment record. The continue then
                    // skips the 来源 lookup, since there is no ID to query.
                    for (int j = 9; j < 18; j++)
                    {
                        this.dgv_往来.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                    }
                    continue;
                }

                string pID = this.dgv_往来.Rows[i].Cells["付款记录ID"].Value.ToString();
                // Opening-balance payment rows get 来源 "期初" without a query.
                if (this.dgv_往来.Rows[i].Cells["记录类型"].Value.ToString() == "期初")
                {
                    this.dgv_往来.Rows[i].Cells["来源"].Value = "期初";
                    continue;
                }

                // The number of detail lines decides 来源. A count of 1 shows that ticket's number,
                // 3 gives "3张票", and 0 leaves the cell unchanged.
                int count = rec.Select_Detail数目(pID);
                if (count == 1)
                {
                    this.dgv_往来.Rows[i].Cells["来源"].Value = "票号:" + rec.Select_In票号By付款记录ID(pID);
                }
                else if (count > 1)
                {
                    this.dgv_往来.Rows[i].Cells["来源"].Value = count.ToString() + "张票";
                }
            }
        }

        private void btn_查找当前票付款单_Click(object sender, EventArgs e)
        {
            if (this.dgv_往来.CurrentRow != null)
            {
                if (this.dgv_往来.CurrentRow.Cells["入库票ID_票"].Value == null) return;
                if (this.dgv_往来.CurrentRow.Cells["入库票ID_票"].Value.ToString() == "") return;

                string pID = this.dgv_往来.CurrentRow.Cells["入库票ID_票"].Value.ToString();

                bool findReturn;
                // The ticket ID is placed into a subquery that selects the payment records whose
                // detail lines point at this ticket.
                Parameters.os_YingSF_rec fu = (Parameters.os_YingSF_rec)QueryRecordsByCond("付款记录ID in (select 付款记录ID from YingSF_rec_detail where 关联票ID=" + pID + ")");

                // A null result, null objs and an empty array all end with the same message.
                if (fu == null)//没有匹配记录
                {
                    MessageBox.Show("没有匹配明细");
                    return;
                }

                if (fu.objs == null)
                {
                    MessageBox.Show("没有匹配明细");
                    return;
                }

                if (fu.objs.Length == 0)
                {
                    MessageBox.Show("没有匹配明细");
                    return;
                }
                else if (fu.objs.Length == 1)
                {
                    // With exactly one match, the grid jumps straight to it.
                    this.set_定位(fu.objs[0].付款记录ID);

                }
                else
                {
                    // With several matches, a picker lists them, and the grid moves only when the
                    // picker closes with OK.
                    FrmD_往来记录_定位 po = new FrmD_往来记录_定位();
                    po.lb_Caption.Text = "请选择定位明细前的付款票据";
                    po.yingSFArray = fu;

                    if (po.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.set_定位(Convert.ToInt32(po.付款记录ID));
                    }
                }
            }
        }

        private void set_定位(int 付款记录ID)
        {
            // Rows with a blank or non-integer ID are skipped. The loop does not break, so if
            // several rows share the ID, the last one becomes current.
            foreach (DataGridViewRow r in this.dgv_往来.Rows)
            {
                if (r.Cells["付款记录ID"].Value == null) { continue; }
                if (r.Cells["付款记录ID"].Value.ToString() == "") { continue; }
                try { if (付款记录ID != int.Parse(r.Cells["付款记录ID"].Value.ToString())) { continue; } }
                catch { continue; }
                this.dgv_往来.CurrentCell = r.Cells["票号_票"];
            }
        }

        private void chk_仅显示应付付款记录_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the filter reloads the whole grid.
            this.Refresh_WangLai();
        }
    }
}
