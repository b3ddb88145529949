/*
 * Event handlers for the purchase order form: deleting draft receipts, opening completed orders
 * and their receipts, and switching between the draft, approved and completed tabs. Each handler
 * reads the document object from the Tag of the first selected list item. If that object is null
 * or in the wrong state, the handler refreshes the list and stops. Before acting, handlers ask
 * My_System.忙状态控制.TestBusy_票 whether the document is busy. Enter and double-click handlers forward
 * to the matching button's PerformClick, so every route runs the same checks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Frame;
using RightManage;
using Parameters;
using Stock.Properties;
using Finance;
using My_System = Parameters.My_System;
namespace Stock
{
    public partial class Frm_InOrder : FrmBaseFrame
    {
        #region 草稿

        //删除草稿入库单
        private void btn_删除草稿入库单_Click(object sender, EventArgs e)
        {
            // With nothing selected, the handler does nothing.
            if (lstv_入库单_审核订单.SelectedItems.Count < 1)
            {
                return;
            }
            o_Piao_In o;
            if (lstv_入库单_审核订单.SelectedItems[0] != null)
            {
                ListViewItem p = (ListViewItem)lstv_入库单_审核订单.SelectedItems[0];
                // The Tag of each row in this list holds an o_Piao_In receipt object.
                o = (o_Piao_In)p.Tag;
            }
            else
            {
                if (lstv_入库单_审核订单.SelectedItems.Count >= 1)
                {
                    o = (o_Piao_In)lstv_入库单_审核订单.SelectedItems[0].Tag;
                }
                else
                {
                    return;
                }
            }
            // A row with no object behind it only triggers a list reload.
            if (o == null)
            {
                ReFresh_list审核订单对应入库单();
                return;
            }
            // Only receipts in the "草稿" state may be deleted; for any other state the list is
            // reloaded and nothing is removed.
            if (o.票状态 != "草稿")
            {
                ReFresh_list审核订单对应入库单();
                return;
            }
            int p_id = 0;
            // TestBusy_票 fills p_id by reference; that value appears in the busy message. The busy
            // check runs before the confirmation prompt, so a busy receipt is refused without
            // asking the user.
            if (My_System.忙状态控制.TestBusy_票(My_System.BusyState_功能.草稿票, o.入库票ID, ref p_id))             //测试是否忙（有时）用于在删除或进行版本回退重编写至数据表时有“正忙”提示，避免其他用户同时进行操作。
            {
                string p_msg = "【" + p_id + "】单据服务器繁忙中。";
                MessageBox.Show(p_msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Cancel stops the handler; only OK goes on to the delete call.
            DialogResult p_dlr = MessageBox.Show("确定要删除？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (p_dlr == DialogResult.Cancel)
            {
                return;
            }
            // The receipt and its lines are deleted in one transaction; "" means success.
            string p_msg2 = Parameters.CaiGou.采购入库.Delete_PiaoZhang_采购入库(o.入库票ID.ToString());
            if (p_msg2 == "")
            {
                ReFresh_list审核订单对应入库单();
                return;
            }
            // A non-empty return value is shown to the user as the error text, and the list is
            // left unrefreshed.
            MessageBox.Show(p_msg2, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region < “已完成” Tab Page  - 控件事件 >
        //打开已完成采购订单
        private void btn_打开已完成_Click(object sender, EventArgs e)
        {
            if (lstv_已完成.SelectedItems.Count < 1)
            {
                return;
            }
            o_Piao_In_Order o;
            if (lstv_已完成.SelectedItems.Count >= 1)
            {
                // Stores the saved mouse position converted to this list's client coordinates
                // before the order window opens.
                _ClosePoint = lstv_已完成.PointToClient(_UserMousePostion);
                o = (o_Piao_In_Order)lstv_已完成.SelectedItems[0].Tag;
            }
            else
            {
                return;
            }
            if (o == null)
            {
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                return;
            }
            // A cancelled order is refused with a message, and all three order lists are reloaded
            // to show current states.
            if (o.状态 == "已取消")               //【 1 】=已取消
            {
                MessageBox.Show("该采购订单已取消，请检查。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Information);
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                return;
            }
            int p_id = 0;
            // The busy check here uses the 撤销 function and the order ID, not a receipt ID.
            if (My_System.忙状态控制.TestBusy_票(My_System.BusyState_功能.撤销, o.订单票ID, ref p_id))             //测试是否忙（有时）用于在撤销时有“正忙”提示，避免其他用户同时进行操作。
            {
                string p_msg = "【" + p_id + "】单据服务器繁忙中。";
                MessageBox.Show(p_msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Completed orders always open read-only.
            Open_订单票(State_窗口票状态.只读, o);

        }

        /// <summary>
        /// Double-click goes through the button so it gets the same selection and state checks.
        /// </summary>
        private void lstv_已完成_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btn_打开已完成.PerformClick();
        }


        private void lstv_已完成_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_打开已完成.PerformClick();
            }
        }

        /// <summary>
        /// Both buttons are usable only while a row is selected. Every selection change also
        /// reloads the receipt list for the selected order.
        /// </summary>
        private void lstv_已完成_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstv_已完成.SelectedItems.Count >= 1)
            {
                btn_反完成.Enabled = true;
                btn_打开已完成.Enabled = true;
            }
            else
            {
                btn_反完成.Enabled = false;
                btn_打开已完成.Enabled = false;
            }
            Refresh_list完成订单对应入库单();
        }

        private void btn_查询已完成_Click(object sender, EventArgs e)
        {
            refresh_List已完成();
        }
        #endregion

        #region <已审核Tab Page - 控件事件>
        //打开采购入库单
        private void btn_查看入库单_Click(object sender, EventArgs e)
        {

            if (lstv_入库单_完成订单.SelectedItems.Count < 1)
            {
                return;
            }
            o_Piao_In o;
            if (lstv_入库单_完成订单.SelectedItems.Count >= 1)
            {
                _ClosePoint = lstv_入库单_完成订单.PointToClient(_UserMousePostion);
                o = (o_Piao_In)lstv_入库单_完成订单.SelectedItems[0].Tag;
            }
            else
            {
                return;
            }
            if (o == null)
            {
                Refresh_list完成订单对应入库单();
                return;
            }
            int p_id = 0;
            // The busy check runs before the state test, so a busy receipt cannot be opened in any
            // mode.
            if (My_System.忙状态控制.TestBusy_票(My_System.BusyState_功能.草稿票, o.入库票ID, ref p_id))           //测试是否忙（有时）用于在进行版本回退前重编写时有“正忙”提示，避免其他用户同时进行操作。
            {
                string p_msg = "【" + p_id + "】单据服务器繁忙中。";
                MessageBox.Show(p_msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (o.票状态 != "草稿")
            {
                // Receipts in any state other than draft are opened read-only.
                Open_入库单(State_窗口票状态.只读, o);
            }
            else
            {
                //打开修改票
                Open_入库单(State_窗口票状态.修改, o);
                // After the edit window is opened, the receipt list is reloaded.
                Refresh_list完成订单对应入库单();
            }

        }
        // 打开已审核票据 - keydown
        private void lstv_入库单_完成订单_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_查看入库单.PerformClick();
            }
        }

        //打开已审核票据 - MouseDoubleClick
        private void lstv_入库单_完成订单_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btn_查看入库单.PerformClick();
        }
        #endregion

        #region < 单据分类按钮 - 事件 >
        //草稿按鈕
        private void btn_草稿_Click(object sender, EventArgs e)
        {
            // Each category button selects its tab and unchecks the other two.
            tab_订单.SelectedTab = tab_草稿;
            // The checked button marks the active category.
            btn_草稿.Checked = true;
            btn_已审核.Checked = false;
            btn_已完成.Checked = false;
        }

        //已审核按鈕
        private void btn_已审核_Click(object sender, EventArgs e)
        {
            tab_订单.SelectedTab = tab_已审核;
            btn_草稿.Checked = false;
            btn_已审核.Checked = true;
            btn_已完成.Checked = false;
        }

        //已完成按鈕
        private void btn_已完成_Click(object sender, EventArgs e)
        {
            tab_订单.SelectedTab = tab_完成;
            btn_草稿.Checked = false;
            btn_已审核.Checked = false;
            btn_已完成.Checked = true;

        }
        #endregion
    }
}
