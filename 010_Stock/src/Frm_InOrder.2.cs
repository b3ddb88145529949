/*
 * Event handlers for a purchase-receipt form: they turn a selected approved order into a new draft
 * receipt, open the receipts linked to an approved order, delete an approved order, and toggle a
 * supplier filter on the approved list. Each list item's Tag holds its business object, which the
 * handlers cast and then usually reload from the database before acting. Before opening or
 * deleting, the busy-state check stops work on a document another user has in use. Opening a
 * receipt first sets the shared _ClosePoint field to a screen position tied to the receipt list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Parameters;
using RightManage;
using My_System = Parameters.My_System;
namespace Stock
{
    public partial class Frm_InOrder : Frame.FrmBaseFrame
    {
        #region 事件
        #region 按钮事件
        #region 新入库票
        /// <summary>
        /// Creates the receipt header and its lines from the selected approved order, saves both in
        /// one call, reloads the saved receipt and opens it for editing.
        /// </summary>
        private void btn_新入库票_Click(object sender, EventArgs e)
        {
            // Needs exactly one selection to proceed; the first selected item is used.
            if (lstv_已审核.Items.Count < 1 || lstv_已审核.SelectedItems.Count < 1)
            {
                MessageBox.Show("请选择已审核的订单");
                return;
            }
            o_Piao_In_Order order = (o_Piao_In_Order)lstv_已审核.SelectedItems[0].Tag;
            if (order == null)
            {
                MessageBox.Show("没有找到合同", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            o_Piao_In oPIn = new o_Piao_In();
            oPIn.订单票ID = order.订单票ID;
            oPIn.采购员 = order.经办人;
            oPIn.操作员 = Frame.global_Set.sNowOperatorName;
            oPIn.仓库ID = order.仓库ID;
            // The receipt number is built from the server date, so numbering
            // follows the server clock rather than the client's.
            oPIn.票号 = Biz_Common.SelectMaxNum("s_piao_in", Biz_Common.CurrentDate());
            // New receipts always start as drafts ("草稿"), which is what later lets them open in
            // edit mode.
            oPIn.票状态 = "草稿";
            oPIn.入库方式 = "采购入库";
            oPIn.供应商ID = order.供应商ID;
            oPIn.日期 = Biz_Common.CurrentDate().Date;
            oPIn.时间 = Biz_Common.CurrentDate();

            #region 入库账单
            List<o_Zhang_In> zhangList = new List<o_Zhang_In>();
            o_Zhang_In zz = null;

            // The order's own lines are the source for the receipt lines; an order with no lines
            // stops here before anything is saved.
            os_Zhang_In_Order allDt = biz_Zhang_In_Order.Query_osByCond("订单票ID=" + order.订单票ID);
            if (allDt == null || allDt.objs == null || allDt.objs.Length < 1)
            {
                MessageBox.Show("关联的账单查询出错", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            foreach (o_Zhang_In_Order r in allDt.objs)
            {
                zz = new o_Zhang_In();
                zz.商品ID = r.商品ID;
                zz.数量 = r.数量;
                zz.进价 = r.进价;
                // Line amount is quantity times purchase price, for example 3 × 12.5 = 37.5.
                zz.金额 = r.数量 * r.进价;
                zz.时间 = Biz_Common.CurrentDate();
                zz.帐备注 = r.帐备注;
                zz.帐供应商ID = order.供应商ID;

                zhangList.Add(zz);
            }
            // The header's line count and total are derived from the built lines, so they match
            // what is saved.
            oPIn.品种数 = zhangList.Count;
            foreach (o_Zhang_In z in zhangList) oPIn.入库金额 += z.金额;
            #endregion
            // An empty string means the save succeeded; any other text is the error shown to the
            // user.
            string err = Parameters.CaiGou.采购订单.New_采购入库单(oPIn, zhangList.ToArray());
            if (err != "")
            {
                MessageBox.Show(err, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Re-reading by the new receipt id returns the stored record, which
            // the edit form needs.
            oPIn = biz_Piao_In.Query_osByCond("i_piaohao='" + oPIn.票号 + "'")?.objs[0];
            if (oPIn == null)
            {
                MessageBox.Show("新入库单读取失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The point is computed in list coordinates from half the list's size plus a fixed
            // offset, then converted to screen coordinates.
            _ClosePoint = new Point(14 + lstv_入库单_审核订单.Size.Width / 2, 34 + lstv_入库单_审核订单.Size.Height / 2);
            _ClosePoint = lstv_入库单_审核订单.PointToScreen(_ClosePoint);
            _oPiaoIn = oPIn;
            Open_入库单(State_窗口票状态.修改, oPIn);//修改账单
        }
        #endregion

        #region 打开关联单
        private void btn_打开入库单_Click(object sender, EventArgs e)
        {
            if (lstv_入库单_审核订单.Items.Count < 1)
            {
                return;
            }
            if (lstv_入库单_审核订单.SelectedItems.Count < 1)
            {
                return;
            }
            o_Piao_In oCurrent = (o_Piao_In)lstv_入库单_审核订单.SelectedItems[0].Tag;
            // The stored mouse position is converted from list coordinates to screen coordinates
            // for the opened window.
            _ClosePoint = lstv_入库单_审核订单.PointToScreen(_UserMousePostion);
            int i_id = oCurrent.入库票ID;
            // Reloading by id gives the current status rather than the copy cached in the Tag, and
            // a deleted receipt comes back as null.
            oCurrent = biz_Piao_In.Query_oByID(i_id.ToString());
            if (oCurrent == null)
            {
                MessageBox.Show("没有找到关联的入库单");

                ReFresh_list审核订单对应入库单();
                return;
            }
            int o_Busy = 0;
            // A true result means the receipt is busy; o_Busy receives the busy value shown in the
            // message.
            if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.入库票, oCurrent.入库票ID, ref o_Busy))
            {
                MessageBox.Show("本票页正在" + o_Busy + "中!");
                return;
            }
            // Drafts open editable and the list is refreshed afterwards; any other status opens
            // read-only with no refresh.
            if (oCurrent.票状态 == "草稿")//草稿
            {
                Open_入库单(State_窗口票状态.修改, oCurrent);
                ReFresh_list审核订单对应入库单();
            }
            else
            {
                Open_入库单(State_窗口票状态.只读, oCurrent);
            }
        }
        #endregion
        #endregion
        #region ListView事件
        /// <summary>
        /// Double-click and Enter both reuse the open button's handler, so the checks above apply
        /// to them too.
        /// </summary>
        private void lstv_入库单_审核订单_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btn_打开入库单.PerformClick();
        }

        private void lstv_入库单_审核订单_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                this.btn_打开入库单.PerformClick();
            }
        }

        #endregion
        #region 删除已审核
        /// <summary>
        /// Deletes the selected approved order only when the linked-receipt list is empty and the
        /// user confirms.
        /// </summary>
        private void btn_删除已审核_Click(object sender, EventArgs e)
        {
            if (lstv_已审核.Items.Count <= 0)
            {
                return;
            }
            if (lstv_已审核.SelectedItems.Count < 1)
            {
                return;
            }
            // Any receipt still listed for the order blocks deletion, whichever status it has.
            if (lstv_入库单_审核订单.Items.Count > 0)
            {
                MessageBox.Show("入库申请单未完成\n请完成所有的入库单或删除所有草页的入库票后再删除");
                return;
            }
            if (MessageBox.Show("是否删除这笔订单?\n以及订单下的所有草稿入库单？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            ListViewItem lv = lstv_已审核.SelectedItems[0];
            if (lv.Tag == null)
            {
                MessageBox.Show("订单【" + lv.Text + "】数据无效", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int i_hetong_id;//订单的主键
            i_hetong_id = ((o_Piao_In_Order)lv.Tag).订单票ID;
            // The order is reloaded so the status check uses database state; if it is missing,
            // every order list is refreshed to drop stale entries.
            o_Piao_In_Order order = biz_Piao_In_Order.Query_oByID(i_hetong_id.ToString());
            if (order == null)
            {
                MessageBox.Show("没有找到该订单");
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                return;
            }
            // Only an order still marked approved may be deleted here.
            if (order.状态 != "已审核")
            {
                MessageBox.Show("订单状态为：" + order.状态);
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                return;
            }
            string err = ""; int oBusy = 0;
            if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.入库订单, order.订单票ID, ref oBusy))
            {
                MessageBox.Show("本票页正在" + oBusy + "中!");
                return;
            }
            err = Parameters.CaiGou.采购订单.Delete_采购订单(i_hetong_id.ToString());
            if (err != "")
            {
                MessageBox.Show(err, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // After a successful delete only the approved list is refreshed, because that is where
            // the order was listed.
            refresh_List已审核();
        }
        #endregion

        #region reFresh

        /// <summary>
        /// The button toggles: with no supplier chosen it opens the picker and filters, otherwise
        /// it clears the filter; both paths reload the approved list.
        /// </summary>
        private void btn_供应商_Click(object sender, EventArgs e)
        {
            if (this.txt_供应商.Text == "")
            {
                FrmD_ChooseSupplier frm = new FrmD_ChooseSupplier();
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The chosen supplier object is kept in the text box's Tag.
                this.txt_供应商.Tag = frm.oSupplier;
                this.txt_供应商.Text = frm.oSupplier.名称;

                this.btn_供应商.Text = "取消供应商过滤";
                this.refresh_List已审核();
            }
            else
            {
                this.txt_供应商.Text = "";
                this.txt_供应商.Tag = null;
                this.btn_供应商.Text = "按供应商过滤";
                this.refresh_List已审核();
            }
        }

        #endregion
        #endregion
    }
}
