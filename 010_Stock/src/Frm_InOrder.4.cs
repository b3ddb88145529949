/*
 * Moves a purchase order's 状态 between 制单, 已审核 and 完成 in response to four buttons: 审核 (制单 to 已审核),
 * 反审核 (已审核 back to 制单), 完成 (已审核 to 完成) and 反完成 (完成 back to 已审核). Each handler takes the order from
 * the selected ListView item's Tag and reloads it by 订单票ID through biz_Piao_In_Order.Query_oByID.
 * It acts only if the stored 状态 is the expected source state and TestBusy_票 finds no user holding
 * the order under 订单管理. The write goes through db_Piao_In_Order.Update with only the 状态 column
 * named, and the affected list views are then refreshed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;
using Common;

namespace Stock
{
    public partial class Frm_InOrder : Frame.FrmBaseFrame
    {
        #region -- 审核 --

        /// <summary>
        /// Audits the single selected draft. It works only from the 草稿 tab and needs exactly one
        /// selected row, so a multi-selection gets its own message rather than acting on the first
        /// row.
        /// </summary>
        private void btn_审核_Click(object sender, EventArgs e)
        {
            if (tab_订单.SelectedTab == tab_草稿)
            {
                if (lstv_草稿.Items.Count < 1 || lstv_草稿.SelectedItems.Count < 1)
                {
                    ShowInfo("该操作需要选中一行");
                }
                else if (lstv_草稿.SelectedItems.Count > 1)
                {
                    ShowInfo("该操作只能选中一行");
                }
                else
                {
                    o_Piao_In_Order o = (o_Piao_In_Order)lstv_草稿.SelectedItems[0].Tag;
                    int int_订单票ID = o.订单票ID;
                    // The Tag object may be out of date, so the order is fetched again by ID and
                    // every check below uses the stored row. When the order is missing or not in
                    // 制单, all three order lists are refreshed so the screen matches the database.
                    o = (o_Piao_In_Order)biz_Piao_In_Order.Query_oByID(int_订单票ID.ToString());
                    if (null == o)
                    {
                        ShowInfo("订单不存在");
                        refresh_List草稿();
                        refresh_List已审核();
                        refresh_List已完成();
                        return;
                    }
                    if (o.状态 != "制单")
                    {
                        ShowInfo("订单当前状态为：" + o.状态);
                        refresh_List草稿();
                        refresh_List已审核();
                        refresh_List已完成();
                        return;
                    }
                    int int_忙用户 = 0;
                    // TestBusy_票 returns true when the order is held under 订单管理, and fills int_忙用户
                    // with the holding user's ID for the message.
                    if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.订单管理, o.订单票ID, ref int_忙用户))
                    {
                        ShowInfo("订单正在被用户(ID:" + int_忙用户 + ")操作");
                        return;
                    }
                    DateTime dt_交货日期 = o.交货日期;
                    // An unset 交货日期 shows up as DateTime.MinValue. Only the Date part is compared,
                    // so any time component does not matter.
                    if (dt_交货日期.Date == DateTime.MinValue)
                    {
                        ShowInfo("请填写交货日期");
                        return;
                    }
                    if (o.供应商ID <= 0)
                    {
                        ShowInfo("请选择往来单位");
                        return;
                    }

                    DataTable _dt = Parameters.CaiGou.采购订单.Check_采购订单单品唯一性(o.订单票ID.ToString());
                    // Any row returned by the uniqueness check blocks the audit. The rows are
                    // shown in FrmD_整单提示 as information only (_is_询问 false), and the method
                    // returns whatever the dialog result is.
                    if (_dt != null && _dt.Rows.Count != 0)
                    {
                        FrmD_整单提示 frmD_整单提示 = new FrmD_整单提示();

                        frmD_整单提示._dt = _dt;
                        frmD_整单提示._str_提示 = "标签备货不足，不能审核";
                        frmD_整单提示._is_询问 = false;
                        frmD_整单提示.ShowDialog();
                        return;
                    }

                    if (SaveMessageBox("是否要进行审核？", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }

                    // Only the 状态 field is written. The lists refresh only after a successful
                    // update. The 已完成 list is not refreshed here, because the order moves from 制单
                    // to 已审核 and never touches it.
                    o.状态 = "已审核";
                    if (!new db_Piao_In_Order().Update(o, "状态"))
                    {
                        ShowInfo("审核失败");
                        return;
                    }

                    refresh_List草稿();
                    refresh_List已审核();
                    ReFresh_list审核订单对应入库单();
                }
            }
            else
            {
                ShowInfo("请选择草稿标签页");
            }
        }

        #endregion
        #region -- 反审核 --

        /// <summary>
        /// Unlike the other handlers, an empty selection returns silently here and the current tab
        /// is not checked. _ClosePoint is set from _UserMousePostion, converted to screen
        /// coordinates, before any check runs.
        /// </summary>
        private void btn_反审核_Click(object sender, EventArgs e)
        {
            if (lstv_已审核.Items.Count < 1 || lstv_已审核.SelectedItems.Count < 1)
            {
                return;
            }
            _ClosePoint = lstv_已审核.PointToScreen(_UserMousePostion);
            o_Piao_In_Order o = (o_Piao_In_Order)lstv_已审核.SelectedItems[0].Tag;
            string str_审核反审核操作失败原因 = checkCode_反审核(o.订单票ID);
            if (str_审核反审核操作失败原因 != "")
            {
                ShowInfo(str_审核反审核操作失败原因);
                return;
            }
            if (SaveMessageBox("是否要进行反审核？", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // The checks run again after the confirmation dialog closes, since the order can be
            // changed, locked or given an 入库单 while the dialog is open.
            str_审核反审核操作失败原因 = checkCode_反审核(o.订单票ID);
            if (str_审核反审核操作失败原因 != "")
            {
                ShowInfo(str_审核反审核操作失败原因);
                return;
            }

            // o is the Tag object from the list, not a reloaded copy. Only its 状态 is set to 制单,
            // and only that column is written.
            o.状态 = "制单";
            if (!new db_Piao_In_Order().Update(o, "状态"))
            {
                ShowInfo("反审核失败");
                return;
            }
            refresh_List草稿();
            refresh_List已审核();
            ReFresh_list审核订单对应入库单();
        }

        #region -- 反审核时是否可以锁定 --

        /// <summary>
        /// Returns an empty string when 反审核 may proceed, otherwise the reason to show. A missing
        /// order or a 状态 other than 已审核 also refreshes all four lists. A busy lock or an existing
        /// 入库单 leaves the lists unchanged.
        /// </summary>
        private string checkCode_反审核(int int_订单票ID)
        {
            o_Piao_In_Order o = (o_Piao_In_Order)biz_Piao_In_Order.Query_oByID(int_订单票ID.ToString());

            if (o == null)
            {
                refresh_List草稿();
                refresh_List已审核();
                ReFresh_list审核订单对应入库单();
                refresh_List已完成();
                return "订单不存在";
            }

            if (o.状态 != "已审核")
            {
                refresh_List草稿();
                refresh_List已审核();
                ReFresh_list审核订单对应入库单();
                refresh_List已完成();
                return "订单当前状态为：" + o.状态;
            }

            int Tz = 0;
            if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.订单管理, o.订单票ID, ref Tz))
            {
                return "订单正在被用户(ID:" + Tz + ")操作";
            }

            // The condition is built from the integer ID, so it holds only digits. Any non-null
            // result from Query_osByCond counts as an existing 入库单, which keeps the order from
            // returning to draft.
            string str_条件 = "订单票ID=" + o.订单票ID.ToString();
            os_Piao_In os = (os_Piao_In)biz_Piao_In.Query_osByCond(str_条件);
            if (os != null)
            {
                return "已生成入库单，不能反审核";
            }

            return "";
        }
        #endregion
        #endregion
        #region -- 完成 --

        /// <summary>
        /// Completes the selected audited order. Confirmation is asked before the reload, so the
        /// existence, status and busy checks reflect the database as it stands after the dialog
        /// closes.
        /// </summary>
        private void btn_完成_Click(object sender, EventArgs e)
        {
            if (tab_订单.SelectedTab == tab_已审核)
            {
                if (lstv_已审核.Items.Count < 1 || lstv_已审核.SelectedItems.Count < 1)
                {
                    ShowInfo("该操作需要选中一行");
                    return;
                }
                if (SaveMessageBox("是否要完成该订单？", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                o_Piao_In_Order o = (o_Piao_In_Order)lstv_已审核.SelectedItems[0].Tag;
                int OrderID = o.订单票ID;
                o = (o_Piao_In_Order)biz_Piao_In_Order.Query_oByID(OrderID.ToString());
                if (o == null)
                {
                    ShowInfo("订单不存在");
                    refresh_List草稿();
                    refresh_List已审核();
                    refresh_List已完成();
                    return;
                }
                if (o.状态 != "已审核")
                {
                    ShowInfo("订单当前状态为：" + o.状态);
                    refresh_List草稿();
                    refresh_List已审核();
                    refresh_List已完成();
                    return;
                }
                int int_忙用户 = 0;
                if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.订单管理, o.订单票ID, ref int_忙用户))
                {
                    ShowInfo("订单正在被用户(ID:" + int_忙用户 + ")操作");
                    return;
                }

                // The order leaves 已审核 for 完成, so both order lists and both lists of related 入库单
                // are refreshed. The draft list is left untouched.
                o.状态 = "完成";
                if (!new db_Piao_In_Order().Update(o, "状态"))
                {
                    ShowInfo("完成操作失败");
                    return;
                }

                refresh_List已审核();
                ReFresh_list审核订单对应入库单();
                refresh_List已完成();
                Refresh_list完成订单对应入库单();
            }
            else
            {
                ShowInfo("请选择已审核标签页");
            }
        }

        #endregion
        #region -- 反完成 --

        /// <summary>
        /// Reverses 完成. The order must be stored as 完成 and must not be busy, and it then returns to
        /// 已审核. The flow matches btn_完成_Click, including confirmation before the reload.
        /// </summary>
        private void btn_反完成_Click(object sender, EventArgs e)
        {
            if (tab_订单.SelectedTab == tab_完成)
            {
                if (lstv_已完成.Items.Count < 1 || lstv_已完成.SelectedItems.Count < 1)
                {
                    ShowInfo("该操作需要选中一行");
                    return;
                }
                if (SaveMessageBox("是否要进行反完成？", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                o_Piao_In_Order o = (o_Piao_In_Order)lstv_已完成.SelectedItems[0].Tag;
                int OrderID = o.订单票ID;
                o = (o_Piao_In_Order)biz_Piao_In_Order.Query_oByID(OrderID.ToString());
                if (o == null)
                {
                    ShowInfo("订单不存在");
                    refresh_List草稿();
                    refresh_List已审核();
                    refresh_List已完成();
                    return;
                }
                if (o.状态 != "完成")
                {
                    ShowInfo("订单当前状态为：" + o.状态);
                    refresh_List草稿();
                    refresh_List已审核();
                    refresh_List已完成();
                    return;
                }
                int int_忙用户 = 0;
                if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.订单管理, o.订单票ID, ref int_忙用户))
                {
                    ShowInfo("订单正在被用户(ID:" + int_忙用户 + ")操作");
                    return;
                }

                // The same four lists as in 完成 are refreshed, because the order moves back from
                // the 完成 tab to the 已审核 tab.
                o.状态 = "已审核";
                if (!new db_Piao_In_Order().Update(o, "状态"))
                {
                    ShowInfo("反完成操作失败");
                    return;
                }

                refresh_List已审核();
                ReFresh_list审核订单对应入库单();
                refresh_List已完成();
                Refresh_list完成订单对应入库单();
            }
            else
            {
                ShowInfo("请选择已整单完成标签页");
            }
        }

        #endregion
    }
}
