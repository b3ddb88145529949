/*
 * Hosts one editor form at a time inside panel_编辑窗口容器, either a purchase-order editor or a
 * purchase-receipt editor, and tears it down again when that panel is hidden. Open_订单票 and
 * Open_入库单 record the ticket and window state in shared fields, claim a busy lock through
 * biz_BusyState when a ticket is opened for editing, and embed the child form. Hiding the panel
 * routes through panel_编辑窗口容器_VisibleChanged to the matching Close method, which releases the
 * lock, reads the ticket back from the child form and refreshes the affected lists.
 * ClearAll_入库票窗口打开操作所使用的变量 then resets the shared fields so the next open starts clean.
 */
using System;
using System.Windows.Forms;
using Frame;
using Parameters;
using RightManage;
using My_System = Parameters.My_System;

namespace Stock
{
    public partial class Frm_InOrder : Frame.FrmBaseFrame
    {
        /// <summary>
        /// 打开/新加/修改 采购订单
        /// </summary>
        /// <param name="state_窗口票状态"></param>
        /// <param name="oPiaoInOrder"></param>
        private void Open_订单票(State_窗口票状态 state_窗口票状态, o_Piao_In_Order oPiaoInOrder)
        {
            // An unset state is rejected before any shared field or UI changes.
            if (state_窗口票状态 == State_窗口票状态.未设置)
            {
                MessageBox.Show("窗口状态未设置");
                return;
            }

            #region 将传来的状态设置为全局状态

            _state_窗口票状态 = state_窗口票状态;
            _oPiaoInOrder = oPiaoInOrder;

            #endregion

            #region 根据打开的订单状态，决定打开订单使用的状态

            //打开(修改/只读)
            if (state_窗口票状态 == State_窗口票状态.修改 || state_窗口票状态 == State_窗口票状态.只读)
            {
                // Editing or viewing needs an existing order; only new tickets may arrive with a
                // null order.
                if (null == oPiaoInOrder) return;

                //修改时占用该订单票
                if (state_窗口票状态 == State_窗口票状态.修改
                    && !Parameters.biz_BusyState.SetBusy_票(My_System.BusyState_功能.采购订单票, oPiaoInOrder.订单票ID))
                {
                    MessageBox.Show("该票正在被其他用户使用");
                    return;
                }
            }

            #endregion

            #region 加载订单窗口票

            // Dock is released before the panel is cleared and positioned, then restored to Fill
            // once the child form is in place.
            this.Cursor = Cursors.WaitCursor;
            panel_编辑窗口容器.Left = 1;
            panel_编辑窗口容器.Top = 1;
            panel_编辑窗口容器.Dock = DockStyle.None;
            panel_编辑窗口容器.Controls.Clear();
            panel_编辑窗口容器.Visible = true;

            // Only one editor field is kept non-null, so the visibility handler knows which Close
            // method to run.
            _FrmInLibEdit = null;
            _FrmInOrderEdit = new Frm_InOrder_Edit();
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection.
            _FrmInOrderEdit.TopLevel = false;
            _FrmInOrderEdit._WindowState = state_窗口票状态.ToString();
            // A new ticket passes an empty ID, which the editor receives together with the state
            // string.
            _FrmInOrderEdit._PiaoInOrderID = oPiaoInOrder != null ? oPiaoInOrder.订单票ID.ToString() : "";
            _FrmInOrderEdit.Show();
            panel_编辑窗口容器.Controls.Add(_FrmInOrderEdit);
            _FrmInOrderEdit.Dock = DockStyle.Fill;

            #endregion

            panel_Top.Visible = false;
            panel_编辑窗口容器.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;
            btn_新票.Enabled = false;
            panel_编辑窗口容器.BringToFront();
        }

        /// <summary>
        /// 关闭/保存 采购订单
        /// </summary>
        private void Close_订单票()
        {
            //清空session中的占用状态
            if (!Parameters.biz_BusyState.SetBusy_票(My_System.BusyState_功能.采购订单票, 0))
            {
                MessageBox.Show("清除占用状态失败");
            }

            btn_新票.Enabled = true;
            panel_Top.Visible = true;

            if (_FrmInOrderEdit != null)
            {
                // The editor's own copy of the ticket is taken back so the status checks below see
                // what was saved there.
                _oPiaoInOrder = (o_Piao_In_Order)_FrmInOrderEdit._oPiaoInOrderA;
            }

            // 新票，尚未保存
            if (null == _oPiaoInOrder || _oPiaoInOrder.票号 == "" || _oPiaoInOrder.状态 == "")
            {
                // The draft list is still refreshed, and the cursor is not moved back on this
                // path.
                refresh_List草稿();
                ClearAll_入库票窗口打开操作所使用的变量();
                return;
            }

            #region refresh ui

            //草稿，刷新草稿list
            if (_oPiaoInOrder.状态 == "制单")
            {
                refresh_List草稿();
            }
            //审核过的新票，刷新已审核list
            else if (_oPiaoInOrder.状态 == "已审核" && _state_窗口票状态 == State_窗口票状态.新增)
            {
                // A new ticket approved straight away never showed up as a draft, so only the
                // approved list needs reloading.
                refresh_List已审核();
                ClearAll_入库票窗口打开操作所使用的变量();
                return;
            }
            //修改后审核过，刷新草稿和已审核list
            else if (_oPiaoInOrder.状态 == "已审核" && _state_窗口票状态 != State_窗口票状态.只读)
            {
                refresh_List草稿();
                refresh_List已审核();
                ClearAll_入库票窗口打开操作所使用的变量();
                return;
            }

            #endregion

            ClearAll_入库票窗口打开操作所使用的变量();
            // The cursor returns to _ClosePoint only on the paths that reach here: drafts,
            // approved tickets opened read-only, and any other status.
            Cursor.Position = _ClosePoint;
        }

        /// <summary>
        /// 打开/修改 入库单
        /// </summary>
        /// <param name="state_窗口票状态"></param>
        /// <param name="oPiaoIn"></param>
        private void Open_入库单(State_窗口票状态 state_窗口票状态, o_Piao_In oPiaoIn)
        {
            if (state_窗口票状态 == State_窗口票状态.未设置)
            {
                MessageBox.Show("窗口状态未设置");
                return;
            }

            _state_窗口票状态 = state_窗口票状态;
            _oPiaoIn = oPiaoIn;

            if (state_窗口票状态 == State_窗口票状态.修改 || state_窗口票状态 == State_窗口票状态.只读)
            {
                if (null == _oPiaoIn) return;

                //修改未审核的入库单时占用该入库单
                if (_oPiaoIn.票状态 == "草稿"
                    && state_窗口票状态 == State_窗口票状态.修改
                    && !Parameters.biz_BusyState.SetBusy_票(My_System.BusyState_功能.采购入库票, _oPiaoIn.入库票ID))
                {
                    MessageBox.Show("该票正在被其他用户使用");
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            panel_编辑窗口容器.Left = 1;
            panel_编辑窗口容器.Top = 1;
            panel_编辑窗口容器.Dock = DockStyle.None;
            panel_编辑窗口容器.Controls.Clear();
            panel_编辑窗口容器.Visible = true;

            // Clearing the order editor matters because the visibility handler checks it first and
            // would otherwise call Close_订单票.
            _FrmInOrderEdit = null;
            _FrmInLibEdit = new Frm_InLib_Edit();
            _FrmInLibEdit.TopLevel = false;
            _FrmInLibEdit._PiaoType = "采购入库";
            _FrmInLibEdit._WindowState = state_窗口票状态.ToString();
            // As with orders, a new receipt passes an empty ID.
            _FrmInLibEdit._PiaoInID = _oPiaoIn != null ? _oPiaoIn.入库票ID.ToString() : "";
            _FrmInLibEdit.Show();
            panel_编辑窗口容器.Controls.Add(_FrmInLibEdit);
            _FrmInLibEdit.Dock = DockStyle.Fill;

            panel_Top.Visible = false;
            panel_编辑窗口容器.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;
            panel_编辑窗口容器.BringToFront();
        }

        /// <summary>
        ///  保存/关闭 采购入库单
        /// </summary>
        private void Close_入库单()
        {
            //清空session中的占用状态
            if (!Parameters.biz_BusyState.SetBusy_票(My_System.BusyState_功能.采购入库票, 0))
            {
                MessageBox.Show("清除占用状态失败");
            }

            if (_FrmInLibEdit != null)
            {
                _oPiaoIn = (o_Piao_In)_FrmInLibEdit._oPiaoInA;
            }

            #region 刷新已生成的list

            // 得到订单,并刷新相应入库单的list

            ListView lv_in = null;
            o_Piao_In_Order pBoxer = null;
            // The receipt list to reload is chosen by the active tab, and its order is the first
            // selected item in that tab's order list, so an order must be selected there.
            if (tab_订单.SelectedTab == tab_已审核)
            {
                lv_in = lstv_入库单_审核订单;
                pBoxer = (o_Piao_In_Order)lstv_已审核.SelectedItems[0].Tag;
            }
            else if (tab_订单.SelectedTab == tab_完成)
            {
                lv_in = lstv_入库单_完成订单;
                pBoxer = (o_Piao_In_Order)lstv_已完成.SelectedItems[0].Tag;
            }

            panel_Top.Visible = true;

            // 依据得到的ID刷新入库单list
            refresh_List入库单(pBoxer.订单票ID, lv_in);

            #endregion

            ClearAll_入库票窗口打开操作所使用的变量();

            // The cursor moves back only if the receipt has both a status and a number, meaning it
            // was saved.
            if (_oPiaoIn != null && _oPiaoIn.票状态 != "" && _oPiaoIn.票号 != "")

            {
                Cursor.Position = _ClosePoint;
            }
        }

        /// <summary>
        /// 清空当前操作的类型，订单/入库，同时清空对应的票的实例
        /// </summary>
        private void ClearAll_入库票窗口打开操作所使用的变量()
        {
            _oPiaoInOrder = null;
            _state_窗口票状态 = State_窗口票状态.未设置;

            //清空操作类型
            _FrmInOrderEdit = null;
            _FrmInLibEdit = null;
        }

        private void panel_编辑窗口容器_VisibleChanged(object sender, EventArgs e)
        {
            // The event fires on showing as well as hiding; only hiding closes the active editor.
            if (!panel_编辑窗口容器.Visible)
            {
                if (null != _FrmInOrderEdit)
                {
                    Close_订单票();
                }
                else if (null != _FrmInLibEdit)
                {
                    Close_入库单();
                }
            }
        }

        private void refresh_List草稿()
        {
            string sCondition;
            os_Piao_In_Order listLocal;

            btn_审核.Enabled = false;
            btn_打开草稿.Enabled = false;
            btn_删除草稿.Enabled = false;
            btn_清空草稿.Enabled = false;
            lstv_草稿.Items.Clear();

            #region left box 草稿

            // This builds the condition "(状态='制单')", which is passed to SelectByCond with a
            // leading " and ".
            sCondition = "(状态='制单'";
            sCondition += ")";
            listLocal = new os_Piao_In_Order();
            // If the query finds nothing, every draft button stays disabled, including the clear
            // button.
            if (!listLocal.Mapping(new db_Piao_In_Order().SelectByCond(" and " + sCondition))) return;

            // The clear button depends only on the query succeeding, not on any draft being
            // selected.
            btn_清空草稿.Enabled = true;
            for (int i = 0; i < listLocal.objs.Length; i++)
            {
                Add_草稿票(listLocal.objs[i]);
            }

            #endregion

            // Review, open and delete need a selected draft, so they follow whatever selection
            // exists after the list is rebuilt.
            if (lstv_草稿.SelectedItems.Count >= 1)
            {
                btn_审核.Enabled = true;
                btn_打开草稿.Enabled = true;
                btn_删除草稿.Enabled = true;
            }
            else
            {
                btn_审核.Enabled = false;
                btn_打开草稿.Enabled = false;
                btn_删除草稿.Enabled = false;
            }
        }
    }
}
