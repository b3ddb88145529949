/*
 * Manages the draft and approved lists of the purchase-order screen: bulk-deleting drafts, opening
 * a new or read-only order window, and showing action buttons for the approved selection. Each
 * list item's Tag holds an o_Piao_In_Order. Handlers re-query that order by 订单票ID before acting,
 * because the stored status may be stale, and reload the draft, approved and completed lists when
 * it has changed. The 订单票进货 busy check is consulted first, so an order that is busy is skipped
 * rather than deleted or opened.
 */
using System;
using System.Windows.Forms;
using Parameters;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Finance;
using My_System = Parameters.My_System;

namespace Stock
{
    public partial class Frm_InOrder : Frame.FrmBaseFrame
    {
        /// <summary>
        /// 一键清空草稿
        /// </summary>
        private void btn_清空草稿_Click(object sender, EventArgs e)
        {
            // count counts every draft visited and count1 counts successful deletions; their
            // difference is the number reported as not cleared.
            int count = 0;
            int count_普票 = 0;
            int id = 0;
            o_Piao_In_Order piao = null;
            int count1 = 0;
            if (lstv_草稿.Items.Count < 1)
            {
                return;
            }
            if (MessageBox.Show("点击【确定】开始清空草稿列表", "清空草稿", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            foreach (ListViewItem item in lstv_草稿.Items)
            {
                count++;
                // An item without a Tag is still counted in count, so it appears in the
                // not-cleared total.
                if (item.Tag == null)
                {
                    MessageBox.Show("草稿" + item.Text + ",读取失败,不可以清空", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                id = ((o_Piao_In_Order)item.Tag).订单票ID;
                piao = biz_Piao_In_Order.Query_oByID(id.ToString());
                // A draft that no longer exists or is already approved is not deleted; the three
                // lists are reloaded to show its current state.
                if (piao == null || piao.状态 == "已审核")
                {
                    refresh_List草稿();
                    refresh_List已审核();
                    refresh_List已完成();
                    continue;
                }
                // A busy draft is skipped without a message but still counts as not cleared.
                if (My_System.忙状态控制.TestBusy_票(My_System.BusyState_功能.订单票进货, id))
                {
                    continue;
                }
                string isDelSuccess = Parameters.CaiGou.采购订单.Delete_采购订单(id.ToString());
                // Delete_采购订单 returns an empty string on success and an error text otherwise.
                if (isDelSuccess != "")
                {
                    MessageBox.Show(isDelSuccess, "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                count1++;
            }
            // Example: 5 drafts with 3 deleted shows "2 not cleared" and reloads the drafts; with
            // 0 deleted the list is not reloaded and the user is asked to reselect.
            if (count1 >= 1)
            {
                count_普票 = count - count1;
                if (count_普票 > 0)
                    MessageBox.Show("清空操作完成,有" + count_普票.ToString() + "张草稿未能清空");
                refresh_List草稿();
                return;
            }
            else
            {
                MessageBox.Show("请重新选择单据删除");
            }
        }
        /// <summary>
        /// 新建订单
        /// </summary>
        private void btn_新票_Click(object sender, EventArgs e)
        {
            // The centre of the draft list, offset by 14 and 34, is converted to screen
            // coordinates and stored in _ClosePoint before the window opens.
            _ClosePoint = new Point(14 + this.lstv_草稿.Size.Width / 2, 34 + this.lstv_草稿.Size.Height / 2);
            _ClosePoint = lstv_草稿.PointToScreen(_ClosePoint);
            Open_订单票(State_窗口票状态.新增, null);
            lstv_草稿.Focus();
        }
        private void lstv_草稿_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click and Enter both forward to the button, so opening logic lives only in
            // its handler.
            btn_打开草稿.PerformClick();
        }
        private void lstv_草稿_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btn_打开草稿.PerformClick();
            }
        }
        private void btn_查看已审核_Click(object sender, EventArgs e)
        {
            o_Piao_In_Order piao = null;
            int count = 0;
            int id = 0;
            if (lstv_已审核.Items.Count < 1)
            {
                return;
            }
            if (lstv_已审核.SelectedItems.Count < 1)
            {
                return;
            }
            // The stored mouse position is converted relative to the draft list, not the approved
            // list.
            _ClosePoint = lstv_草稿.PointToScreen(_UserMousePostion);
            piao = (o_Piao_In_Order)lstv_已审核.SelectedItems[0].Tag;
            id = piao.订单票ID;
            piao = biz_Piao_In_Order.Query_oByID(id.ToString());
            if (piao == null)
            {
                MessageBox.Show("订单弹出失败");
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                return;
            }
            // Only an order still marked 已审核 can be viewed; any other status is shown and the
            // lists are reloaded.
            if (piao.状态 != "已审核")
            {
                MessageBox.Show("订单" + piao.状态);
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                return;
            }
            count = 0;
            // This overload fills count, which the message reports.
            if (My_System.忙状态控制.TestBusy_票(My_System.BusyState_功能.订单票进货, piao.订单票ID, ref count))
            {
                MessageBox.Show("订单" + count.ToString() + "序号忙控制,此票不可以查看");
                return;
            }
            Open_订单票(State_窗口票状态.只读, piao);
            lstv_已审核.Focus();
        }
        private void lstv_已审核_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btn_查看已审核.PerformClick();
        }
        private void lstv_已审核_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btn_查看已审核.PerformClick();
            }
        }
        /// <summary>
        /// 订单审核见面列表变动
        /// </summary>
        private void lstv_已审核_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The per-order actions are shown only while an approved order is selected.
            if (lstv_已审核.SelectedItems.Count >= 1)
            {
                btn_完成.Visible = true;
                btn_查看已审核.Visible = true;
                btn_删除已审核.Visible = true;
                btn_新入库票.Visible = true;
            }
            else
            {
                btn_完成.Visible = false;
                btn_查看已审核.Visible = false;
                btn_删除已审核.Visible = false;
                btn_新入库票.Visible = false;
            }
            // Reverse approval depends only on the permission flag, not on the selection; the
            // linked inbound list then reloads for the new selection.
            btn_反审核.Visible = _isHave_单据反审核权;
            ReFresh_list审核订单对应入库单();
        }
    }
}
