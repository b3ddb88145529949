/*
 * Switches the out-order form between its list view and an editor form embedded in panel_编辑窗口容器.
 * Open_订单票 and Open_出库单 check the requested mode, take a busy lock for the ticket where required,
 * and dock a non-top-level edit form into the panel. Hiding the panel fires the VisibleChanged
 * handler, which calls Close_订单票 or Close_出库单 depending on which editor field is set. Each close
 * releases the lock, reads the edited ticket back, refreshes the affected lists and resets the
 * shared fields. Each open sets the other editor field to null, so the close is routed to the
 * matching method.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Parameters;

namespace Stock
{
    public partial class Frm_OutOrder : Frame.FrmBaseFrame
    {
        #region 执行上述动作的操作函数

        #region 订单/订单票
        /// <summary>
        /// 打开订单票
        /// </summary>
        /// <param name="state_窗口票状态">窗口票状态</param>
        /// <param name="oPiaoOutOrder">出库票对象</param>
        private void Open_订单票(State_窗口票状态 state_窗口票状态, o_Piao_Out_Order oPiaoOutOrder)
        {
            // 未设置 means no mode was chosen, so the call is rejected before any field is changed.
            if (state_窗口票状态 == State_窗口票状态.未设置)
            {
                MessageBox.Show("[unreadable]");
                return;
            }
            //设置出库界面编辑状态
            this._state_窗口票状态 = state_窗口票状态;
            //获取当前打开窗口的编辑窗口订单票
            _oPiaoOutOrder = oPiaoOutOrder;
            // Only 修改 and 只读 need an existing ticket. For 新增 a null ticket is allowed, and the
            // editor gets an empty ID.
            if (state_窗口票状态 == State_窗口票状态.修改 || state_窗口票状态 == State_窗口票状态.只读)
            {
                if (oPiaoOutOrder == null)
                {
                    return;
                }
                //设置当前出入库界面状态为准备状态
                if (!Parameters.My_System.忙状态控制.SetBusy_票(Parameters.My_System.BusyState_功能.FrmOutStock当前卡正忙着, oPiaoOutOrder.订单票ID))
                {
                    // SetBusy_票 returning false means the lock for this 订单票ID was not taken, so no
                    // editor is opened. Here 只读 also takes the lock, unlike Open_出库单, which locks
                    // only in 修改 mode.
                    MessageBox.Show("[unreadable]");
                    return;
                }
            }
            this.Cursor = Cursors.WaitCursor;
            //设置界面切换参数
            this.panel_编辑窗口容器.Width = 1;
            this.panel_编辑窗口容器.Height = 1;
            this.panel_编辑窗口容器.Dock = DockStyle.None;
            this.panel_编辑窗口容器.Controls.Clear();
            // Making the panel visible does not start a close, because the VisibleChanged handler
            // acts only when Visible becomes false.
            panel_编辑窗口容器.Visible = true;
            // Clearing the other editor field makes sure that a later hide of the panel is routed
            // to Close_订单票.
            _FrmOutLibEdit = null;
            //设置编辑界面
            this._FrmOutOrderEdit = new Frm_OutOrder_Edit();
            // A Form must have TopLevel set to false before it can be added as a child control of
            // a panel.
            this._FrmOutOrderEdit.TopLevel = false;
            // The mode is passed as the enum name, for example "修改".
            this._FrmOutOrderEdit._WindowState = state_窗口票状态.ToString();
            this._FrmOutOrderEdit._PiaoOutID = oPiaoOutOrder != null ? oPiaoOutOrder.订单票ID.ToString() : "";
            this._FrmOutOrderEdit.Show();
            this.panel_编辑窗口容器.Controls.Add(_FrmOutOrderEdit);
            this._FrmOutOrderEdit.Dock = DockStyle.Fill;
            this.panel_Top.Visible = false;
            panel_编辑窗口容器.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;
            // btn_新票 stays disabled while the editor is open, and Close_订单票 enables it again.
            this.btn_新票.Enabled = false;
            panel_编辑窗口容器.BringToFront();
        }

        /// <summary>
        /// 订单票关闭
        /// </summary>
        private void Close_订单票()
        {
            // The lock is released first, even when no editor exists. If the release fails, only a
            // message is shown and the close goes on.
            if (!Parameters.My_System.忙状态控制.CancelBusy_票(Parameters.My_System.BusyState_功能.FrmOutStock当前卡正忙着))
            {
                MessageBox.Show("[unreadable]");
            }
            this.btn_新票.Enabled = true;
            this.panel_Top.Visible = true;
            // The ticket is read back from the editor so that its 票号 and 状态 show what was saved
            // there, not what was passed to Open_订单票.
            if (this._FrmOutOrderEdit != null)
            {
                //获取编辑窗口中的订单票对象
                _oPiaoOutOrder = (o_Piao_Out_Order)_FrmOutOrderEdit._oPiaoOutOrderA;
            }
            // A missing ticket, or an empty 票号 or 状态, refreshes only the draft list. The cursor
            // position is not restored on this path.
            if (_oPiaoOutOrder == null || _oPiaoOutOrder.票号 == "" || _oPiaoOutOrder.状态 == "")
            {
                //更新草稿列表
                refresh_List草稿();
                ClearAll_入库票窗口打开操作所使用的变量();
                return;
            }
            // A draft refreshes the draft list and then falls through to the shared cleanup and
            // the cursor restore.
            if (_oPiaoOutOrder.状态 == "草稿")
            {
                //刷新草稿列表
                refresh_List草稿();
            }
            else if (_oPiaoOutOrder.状态 == "已审核")
            {
                // A ticket that was created as new and comes back 已审核 is added only to the
                // approved list.
                if (_state_窗口票状态 == State_窗口票状态.新增)
                {
                    //刷新已审核列表
                    refresh_List已审核();
                    ClearAll_入库票窗口打开操作所使用的变量();
                    return;
                }
                // In 修改 mode the ticket may have moved from drafts to approved, so both lists are
                // refreshed. Only an approved ticket opened as 只读 falls through to restore the
                // cursor.
                if (_state_窗口票状态 != State_窗口票状态.只读)
                {
                    refresh_List草稿();
                    refresh_List已审核();
                    ClearAll_入库票窗口打开操作所使用的变量();
                    return;
                }
            }
            ClearAll_入库票窗口打开操作所使用的变量();
            // The mouse cursor is moved back to _ClosePoint.
            System.Windows.Forms.Cursor.Position = _ClosePoint;
        }

        #endregion

        #region 出库/出库单

        /// <summary>
        /// Follows the same panel swap as Open_订单票, but the lock uses the FrmInOutStock key with
        /// 销售票ID.
        /// </summary>
        private void Open_出库单(State_窗口票状态 state_窗口票状态, o_Piao_Out oPiaoOut)
        {
            if (state_窗口票状态 == State_窗口票状态.未设置)
            {
                MessageBox.Show("[unreadable]");
                return;
            }
            this._state_窗口票状态 = state_窗口票状态;
            this._oPiaoOut = oPiaoOut;
            if (state_窗口票状态 == State_窗口票状态.修改 || state_窗口票状态 == State_窗口票状态.只读)
            {
                if (this._oPiaoOut == null)
                {
                    return;
                }
                if (state_窗口票状态 == State_窗口票状态.修改)
                {
                    if (!Parameters.My_System.忙状态控制.SetBusy_票(Parameters.My_System.BusyState_功能.FrmInOutStock当前卡正忙着, this._oPiaoOut.销售票ID))
                    {
                        MessageBox.Show("[unreadable]");
                        return;
                    }
                }
            }
            this.Cursor = Cursors.WaitCursor;
            //设置界面切换参数
            this.panel_编辑窗口容器.Width = 1;
            this.panel_编辑窗口容器.Height = 1;
            this.panel_编辑窗口容器.Dock = DockStyle.None;
            this.panel_编辑窗口容器.Controls.Clear();
            this.panel_编辑窗口容器.Visible = true;
            _FrmOutOrderEdit = null;
            _FrmOutLibEdit = new Frm_OutLib_Edit();
            // PiaoID is 0 when no ticket was passed, as in 新增 mode.
            int PiaoID = this._oPiaoOut == null ? 0 : this._oPiaoOut.销售票ID;
            if (state_窗口票状态 == State_窗口票状态.修改)
            {
                // In 修改 and 只读 modes, the instance made by the default constructor is replaced.
                // The second argument is false for 修改 and true for 只读.
                _FrmOutLibEdit = new Frm_OutLib_Edit(PiaoID, false);
            }
            if (state_窗口票状态 == State_窗口票状态.只读)
            {
                _FrmOutLibEdit = new Frm_OutLib_Edit(PiaoID, true);
            }
            //窗口初始值设置
            this._FrmOutLibEdit.TopLevel = false;
            // Marks the editor's source mode with a fixed string.
            this._FrmOutLibEdit._strOutLibType = "通过订单票出库";
            this._FrmOutLibEdit.Show();
            //编辑界面
            this.panel_编辑窗口容器.Controls.Add(_FrmOutLibEdit);
            this._FrmOutLibEdit.Dock = DockStyle.Fill;
            this.panel_Top.Visible = false;
            this.panel_编辑窗口容器.Dock = DockStyle.Fill;
            this.Cursor = Cursors.Default;
            this.panel_编辑窗口容器.BringToFront();
        }

        /// <summary>
        /// 出库单关闭
        /// </summary>
        private void Close_出库单()
        {
            // The release is attempted in every mode, including 新增 and 只读, where Open_出库单 took no
            // lock.
            if (!Parameters.My_System.忙状态控制.CancelBusy_票(Parameters.My_System.BusyState_功能.FrmInOutStock当前卡正忙着))
            {
                MessageBox.Show("[unreadable]");
            }
            if (this._FrmOutLibEdit != null)
            {
                // The note is reloaded by the editor's current PiaoID, so a note created inside
                // the editor is also picked up.
                _oPiaoOut = biz_Piao_Out.Query_oByID(this._FrmOutLibEdit._state_PiaoOut.PiaoID.ToString());
            }
            System.Windows.Forms.ListView lstv_出库单 = null;
            System.Int32 PiaoID = 0;
            // The note list and order ID depend on the active tab. An order row must be selected,
            // because SelectedItems[0] is read and its Name is parsed as the ID. On any other tab,
            // refresh_List出库单 receives 0 and null.
            if (this.tab_订单.SelectedTab == tab_已审核)
            {
                lstv_出库单 = lstv_出库单_审核订单;
                PiaoID = ((System.Int32)(int.Parse(this.lstv_已审核.SelectedItems[0].Name)));
            }
            else if (this.tab_订单.SelectedTab == tab_完成)
            {
                lstv_出库单 = lstv_出库单_完成订单;
                PiaoID = ((System.Int32)(int.Parse(this.lstv_已完成.SelectedItems[0].Name)));
            }
            this.panel_Top.Visible = true;
            refresh_List出库单(PiaoID, lstv_出库单);
            // Both branches clear the shared fields, but the cursor is restored only for a saved
            // note.
            if (_oPiaoOut == null || _oPiaoOut.票号 == "" || _oPiaoOut.票状态 == "")
            {
                ClearAll_入库票窗口打开操作所使用的变量();
                return;
            }
            ClearAll_入库票窗口打开操作所使用的变量();
            System.Windows.Forms.Cursor.Position = _ClosePoint;
        }
        #endregion

        #region 当前窗口打开的订单票/入库票信息

        /// <summary>
        /// 清除所有订单票/入库票窗口打开操作所使用的变量
        /// </summary>
        private void ClearAll_入库票窗口打开操作所使用的变量()
        {
            // _oPiaoOut is not reset here. It keeps its value until the next call to Open_出库单.
            _FrmOutOrderEdit = null;
            _FrmOutLibEdit = null;
            _state_窗口票状态 = State_窗口票状态.未设置;
            _oPiaoOutOrder = null;
        }
        #endregion

        #endregion

        #region 界面变化事件
        /// <summary>
        /// panel_编辑窗口容器当前可见性状态改变后处理事件
        /// </summary>
        private void panel_编辑窗口容器_VisibleChanged(object sender, EventArgs e)
        {
            // The editor is closed by hiding the panel. Checking the order editor first decides
            // which close runs.
            if (this.panel_编辑窗口容器.Visible == false)
            {
                if (this._FrmOutOrderEdit != null)
                {
                    Close_订单票();
                }
                else if (this._FrmOutLibEdit != null)
                {
                    Close_出库单();
                }
            }
        }
        #endregion

        #region 数据刷新节点
        /// <summary>
        /// 用以刷新草稿票列表和按钮状态
        /// </summary>
        private void refresh_List草稿()
        {
            string str_sql = "";
            DataSet ds = null;
            // The buttons are disabled up front, so they stay disabled if the query returns null
            // or no rows.
            this.btn_审核.Enabled = false;
            this.btn_打开草稿.Enabled = false;
            this.btn_删除草稿.Enabled = false;
            this.btn_清空草稿.Enabled = false;
            lstv_草稿.Items.Clear();
            // The filter string is passed to SelectPiaoInfoByCond as the selection condition.
            str_sql = "状态='草稿'";
            ds = (new Parameters.db_Piao_Out_Order()).SelectPiaoInfoByCond(str_sql);
            if (ds == null)
            {
                return;
            }
            if (ds.Tables[0].Rows.Count != 0)
            {
                // Only the clear-all button is enabled again here, and only when at least one
                // draft exists.
                this.btn_清空草稿.Enabled = true;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each draft row is added to lstv_草稿 through Add_草稿票.
                    Add_草稿票(dr);
                }
            }
        }
        #endregion
    }
}
