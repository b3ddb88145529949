/*
 * Manages the receivables ledger grid of a finance form: it voids a selected record after status,
 * permission, source and reference checks, opens a detail dialog for a row, finds the payment
 * records tied to a sales invoice, and shades and labels rows. Voiding checks both the grid row
 * and the stored record fetched by its ID, then raises the Boiled event with that ID, so the void
 * itself is left to the event's handler. Double-clicks and clicks in the 付款单号_单 column both lead
 * to ShowWangLaiDetail. The locate button ends in set_定位, which moves the current cell.
 */
using System;
using System.Linq;
using Frame;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using Parameters;
using ItemsSetting;
using DevComponents.Editors;
using Common;
using RightManage;

namespace Finance 
{
    public partial class FrmQ_往来记录_应收 : Frame.FrmBaseFrame 
    {
        /// <summary>
        /// Returns true only when every check passes and the user confirms. Each rejection returns
        /// false, most of them with a message. The checks run in this order: a row is selected, the
        /// grid type, a non-empty ID, the record exists, the operator right, the source is not 预收款,
        /// 已红冲 is not 1, the user confirms, and finally the reference check.
        /// </summary>
        bool InvalidateRecord()
        {
            string str;
            string str2;
            string str3 = "";
            Parameters.o_YingSF_rec yingSF_Rec;
            if (dgv_往来.SelectedRows.Count < 1)
                return false;
            str = dgv_往来.SelectedRows[0].Cells["记录类型"].Value.ToString();
            if ((str == "已作废") || (str == "已冲销"))
            {
                MessageBox.Show("该记录" + str + "，不能作废！");
                return false;
            }
            str2 = dgv_往来.SelectedRows[0].Cells["付款记录ID"].Value.ToString();
            if (str2 == "")
                return false;
            yingSF_Rec = Parameters.biz_YingSF_rec.Query_oByID(str2);
            if (yingSF_Rec == null)
                return false;
            if (!biz_Right.os_NowOperatorRights.HaveRight("业务权限", "作废往来记录"))
            {
                MessageBox.Show("没有作废往来记录的权限！");
                return false;
            }
            if (yingSF_Rec.来源 == "预收款")
            {
                MessageBox.Show("此类记录不能作废！");
                return false;
            }
            if (yingSF_Rec.已红冲 == 1)
            {
                MessageBox.Show("该记录已结账，不能作废！");
                return false;
            }
            if (MessageBox.Show("确定要作废所选记录吗？", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return false;
            // Only sources 销售收款 and 期初应收 are checked for referencing documents. Any other source
            // keeps str3 empty and goes on to the void.
            if (yingSF_Rec.来源 == "销售收款" || yingSF_Rec.来源 == "期初应收")
                str3 = Parameters.CaiWu.付款记录.isKillRecord(yingSF_Rec);
            // Trim makes a text holding only spaces count as no reference.
            if (str3.Trim() != "")
            {
                MessageBox.Show("该记录已被单据引用：" + str3);
                return false;
            }
            MessageBox.Show("所选记录将被作废！");
            // Boiled is raised only when something subscribes to it. The method still returns true
            // after the message when nothing does.
            if (this.Boiled != null)
                this.Boiled(this, new BoiledEventArgs("付款记录ID", str2));
            return true;
        }
        //显示往来详情
        void ShowWangLaiDetail(int rowIndex)
        {
            string str = this.dgv_往来.Rows[rowIndex].Cells["记录类型"].Value.ToString();
            string str2 = "";
            FrmD_PiaoDetail detail;
            FrmD_YingSF_PiaoDetail detail2;
            // A non-blank invoice ID takes priority over the payment record ID, so a row holding
            // both opens under the invoice ID.
            if ((this.dgv_往来.Rows[rowIndex].Cells["销售票ID_票"].Value != null) && ((this.dgv_往来.Rows[rowIndex].Cells["销售票ID_票"].Value.ToString()).Trim() != ""))
                str2 = this.dgv_往来.Rows[rowIndex].Cells["销售票ID_票"].Value.ToString();
            else
                str2 = this.dgv_往来.Rows[rowIndex].Cells["付款记录ID"].Value.ToString();
            if ((str.Trim() == "预期应收") || (str.Trim() == "期初应收"))
            {
                MessageBox.Show(str + ",没有需要查看的信息！");
                return;
            }
            // Collection and prepayment rows open the receipt detail dialog. Every other type
            // falls through to the sales invoice dialog.
            if ((str.Trim() == "销售收款") || (str.Trim() == "预收款"))
            {
                detail2 = new FrmD_YingSF_PiaoDetail();
                detail2._收款或付款 = "收款";
                detail2._付款记录ID = str2;
                detail2.ShowDialog();
                return;
            }
            detail = new FrmD_PiaoDetail();
            detail._票类型 = FrmD_PiaoDetail.PiaoType.销售票;
            detail._票ID = str2;
            detail.ShowDialog();
        }

        //设置定位
        void set_定位(int 付款记录ID)
        {
            // Every row is scanned without stopping, so if several rows share the ID, the last
            // match becomes the current cell. If nothing matches, the current cell stays where it
            // was.
            foreach (DataGridViewRow row in this.dgv_往来.Rows)
            {
                if ((row.Cells["付款记录ID"].Value != null) && (row.Cells["付款记录ID"].Value.ToString() != ""))
                {
                    int num = DataType.int_from_obj(row.Cells["付款记录ID"].Value);
                    if (num == 付款记录ID)
                    {
                        this.dgv_往来.CurrentCell = row.Cells["付款单号_单"];
                    }
                }
            }
        }

        private void btn_定位销售票付款单_Click(object sender, EventArgs e)
        {
            string str;
            string str2;
            string str3;
            Parameters.os_YingSF_rec yingSFArray;
            FrmD_往来记录_定位 frmD_往来记录_定位;
            if (dgv_往来.CurrentRow == null) return;
            if (dgv_往来.CurrentRow.Cells["销售票ID_票"].Value == null) return;
            if (dgv_往来.CurrentRow.Cells["销售票ID_票"].Value.ToString() == "") return;
            str = dgv_往来.CurrentRow.Cells["销售票ID_票"].Value.ToString();
            str2 = dgv_往来.CurrentRow.Cells["票号_票"].Value.ToString();
            // Single quotes are doubled so the ID can sit inside the SQL string literal; for
            // example, a'b becomes a''b.
            str3 = "付款记录ID in (select 付款记录ID from YingSF_rec_detail where 关联票ID='" + str.Replace("'", "''") + "')";
            yingSFArray = Parameters.biz_YingSF_rec.Query_osByCond(str3);
            if ((yingSFArray == null) || (yingSFArray.objs == null) || (yingSFArray.objs.Length == 0))
            {
                MessageBox.Show("该销售票尚没有付款单！");
                return;
            }
            //如果只有一条付款记录，直接定位
            if (yingSFArray.objs.Length == 1)
            {
                set_定位(yingSFArray.objs[0].付款记录ID);
                return;
            }
            //否则，弹框让用户选择要定位的记录
            frmD_往来记录_定位 = new FrmD_往来记录_定位();
            frmD_往来记录_定位.lb_Caption.Text = str2 + "的付款单";
            frmD_往来记录_定位.yingSFArray = yingSFArray;
            // The selection moves only when the dialog returns OK. Cancelling leaves the grid
            // unchanged.
            if (frmD_往来记录_定位.ShowDialog() == DialogResult.OK)
                set_定位(DataType.int_from_obj(frmD_往来记录_定位.付款记录ID));
        }

        /// <summary>
        /// 往来记录_列表双击
        /// </summary>
        private void dgv_往来_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on the header gives RowIndex -1, which the first check rejects before
            // any row is read.
            if (e.RowIndex >= 0)
                if (e.RowIndex < this.dgv_往来.Rows.Count)
                    this.ShowWangLaiDetail(e.RowIndex);
        }

        private void dgv_往来_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                if (e.ColumnIndex >= 0)
                    if (this.dgv_往来.Columns[e.ColumnIndex].Name == "付款单号_单")
                    {
                        ShowWangLaiDetail(e.RowIndex);
                    }
        }

        /// <summary>
        /// Any change to the checkbox reloads the ledger through Refresh_WangLai.
        /// </summary>
        private void chk_仅显示应收收款记录_CheckedChanged(object sender, EventArgs e)
        {
            this.Refresh_WangLai();
        }

        /// <summary>
        /// Runs on every header click and reapplies the shading and the 来源 labels to all rows.
        /// </summary>
        private  void dgv_往来_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Parameters.db_YingSF_rec rec = new Parameters.db_YingSF_rec();
            int index;
            int num2;
            int num3;
            int count;
            string str = string.Empty;
            // Cells 3 to 8 are shaded as invoice columns and cells 10 to 18 as payment columns.
            // These are positions, not names, so reordering the columns changes which cells turn
            // gray.
            for (index = 0; index < this.dgv_往来.Rows.Count; index++)
            {
                DataGridViewRow row = this.dgv_往来.Rows[index];
                if ((row.Cells["销售票ID_票"].Value == null) || ((row.Cells["销售票ID_票"].Value.ToString()).Trim() == ""))
                {
                    for (num2 = 3; num2 < 9; num2++)
                        row.Cells[num2].Style.BackColor = Color.LightGray;
                }
                if ((row.Cells["付款记录ID"].Value == null) || ((row.Cells["付款记录ID"].Value.ToString()).Trim() == ""))
                {
                    for (num3 = 10; num3 < 19; num3++)
                        row.Cells[num3].Style.BackColor = Color.LightGray;
                    // A row without a payment record ID skips the 来源 labeling altogether.
                    continue;
                }
                str = row.Cells["付款记录ID"].Value.ToString();
                // Opening-balance rows get the fixed label and skip the detail count query.
                if (row.Cells["记录类型"].Value.ToString() == "期初应收")
                {
                    row.Cells["来源"].Value = "期初应收";
                    continue;
                }
                // With a count of 1, the column shows the single referencing number. A count of 3
                // gives "3处引用". A count of 0 leaves 来源 unchanged.
                count = rec.Select_Detail数目(str);
                if (count == 1)
                    row.Cells["来源"].Value = "已被引用：" + rec.Select_Out票号By付款记录ID(str)
;
                else if (count > 1)
                    row.Cells["来源"].Value = count.ToString() + "处引用";
            }
        }
    }
}
