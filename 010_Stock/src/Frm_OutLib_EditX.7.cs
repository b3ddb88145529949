/*
 * Handles part of the sale-ticket edit form: suspending a ticket, reverting an approved ticket to
 * editable, refreshing totals, setting focus, saving and closing. Saving runs through
 * do_save_data, which validates with check_ZhangInfo, may delete an empty ticket or strip rows not
 * linked to an order, and copies form data into _o数据层. It then raises the save event through
 * do_Save_触发所有模块的保存, which restores a deep-copied snapshot of _o数据层 if any handler throws. After a
 * successful save, each row's Tag gets its new IDs and _state moves to 已保存, which the other
 * handlers read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

using Parameters;
using Frame;

using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

using Parameters.My_System;
using Stock.OutLib;
using Common;


namespace Stock
{
    public partial class Frm_OutLib_EditX : FrmBaseSizeFrame
    {
        //挂起票, 保存数据
        private void btn_标识订单未完成_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count == 0) return;

            int int_订单ID = 0;
            if (_o数据层.oPiao != null)
                int_订单ID = FP.Double.ToInt(_o数据层.oPiao);

            // A ticket whose oPiao is null or converts to 0 has nothing to suspend or highlight.
            if (int_订单ID == 0) return;

            dgv_Main.EndEdit();

            // Approved tickets are read-only, so they are only highlighted. Others are saved first
            // without offering deletion, and any non-empty result stops here; a user cancel
            // returns without a message box.
            if (_state.State != Enum_State.已审核)
            {
                string str_保存结果 = do_save_data(false, "由用户 [挂起售卖票]. ");
                if (str_保存结果 != "")
                {
                    if (str_保存结果 != "用户取消保存!")
                        MessageBox.Show(str_保存结果, _o数据层.oPiao.ToString());

                    dgv_Main.Select();
                    return;
                }
            }

            //清除标识
            foreach (DataGridViewRow dgvR in dgv_Main.Rows)
            {
                // Clears earlier highlighting so only rows matching the current order data end up
                // yellow.
                dgvR.DefaultCellStyle.BackColor = Color.White;
            }

            // Loads the order rows for this ticket and paints yellow every grid row whose 订单明细ID
            // matches one of them.
            DataSet ds_订单 = new db_Zhang_Out_Order().SelectByCond(" where 订单票ID=" + int_订单ID);

            if (ds_订单 == null) return;
            foreach (DataRow dr in ds_订单.Tables[0].Rows)
            {
                string str_订单明细ID = dr["订单明细ID"].ToString();
                foreach (DataGridViewRow dgvR in dgv_Main.Rows)
                {
                    if (dgvR.IsNewRow) continue;

                    if (dgvR.Cells["订单明细ID"].Value.ToString() != str_订单明细ID) continue;

                    dgvR.DefaultCellStyle.BackColor = Color.Yellow;
                }
            }
        }

        //反审核当前单据
        private void btnI_反审核当前单据_Click(object sender, EventArgs e)
        {
            // A user cancel returns quietly. A failed check shows its error text, if there is any,
            // and stops.
            OutLib.Frm_OutLib.result_反审核检查 etc_result = OutLib.Frm_OutLib.check_反审核(_state.PiaoID);
            if (etc_result.result == OutLib.Frm_OutLib.result_反审核检查结果.用户取消)
                return;

            if (etc_result.result == OutLib.Frm_OutLib.result_反审核检查结果.检查失败)
            {
                if (etc_result.err != "")
                    MessageBox.Show(etc_result.err);
                return;
            }

            // A non-empty string means the ticket cannot be reverted, and the string is the reason
            // shown.
            string str_错误信息 = OutLib.Frm_OutLib.get_不能反审核的原因(_state.PiaoID.ToString());
            if (str_错误信息 != "")
            {
                MessageBox.Show(str_错误信息, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //如果被其他功能所锁定, 返回
            int int_出错时锁定的功能代码 = 0;
            // Returns true when another function holds the lock on this ticket and fills in that
            // function's code.
            if (Parameters.My_System.忙状态控制.TestBusy_票(_myBusyState, _state.PiaoID, ref int_出错时锁定的功能代码))
            {
                MessageBox.Show("售卖帐(票)正被另一个功能锁定.\r\n 被锁定的功能代码是:" + int_出错时锁定的功能代码 + "\r\n");
                return;
            }

            // Releases whatever _myBusyState currently holds before taking a fresh lock on this
            // ticket.
            Parameters.My_System.忙状态控制.CancelBusy_票(_myBusyState);

            //锁定功能
            if (!Parameters.My_System.忙状态控制.SetBusy_票(_myBusyState, _state.PiaoID))
            {
                Frame.SaveLog.Write_App("锁定售卖帐(票)失败, 售卖帐(票)号: " + _state.PiaoID.ToString());
                MessageBox.Show("锁定售卖帐(票)失败!");
                return;
            }

            //设置单据已保存状态
            _state.State = Enum_State.已保存;

            _state.is_保存过草稿单 = true;
            _state.is_审核过单据 = true;

            //重新初始化
            do_初始化窗口(_state);

            // If re-initialisation could not read the ticket, the form closes instead of showing
            // partial data.
            if (_Is窗口初始化时读数据错误)
            {
                Close();
                return;
            }

            SetFirstFocus();
        }

        //刷新合计 数量 销售金额
        public void do_刷新合计()
        {
            // One grid row is treated as the new-entry row, so 1 or fewer means no data; for
            // example, 4 rows give 品种 = 3.
            if (dgv_Main.Rows.Count <= 1)
            {
                txt_品种.Text = txt_数量.Text = txt_销售金额.Text = "";
                return;
            }

            txt_品种.Text = (dgv_Main.Rows.Count - 1).ToString();

            // Quantity is shown with no decimals and the sales amount with four.
            txt_数量.Text = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "数量").ToString("n0");
            txt_销售金额.Text = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "销售金额").ToString("n4");
        }

        //获取仓库名称byID
        public string get_仓库名称byID(int int_仓库ID)
        {
            try
            {
                // Returns the matching 仓库名称 for the first o_Lib item with this ID; if no item
                // matches, or a cast fails, it returns "".
                for (int i = 0; i < cb_仓库.Items.Count; i++)
                {
                    Parameters.o_Lib o = (Parameters.o_Lib)cb_仓库.Items[i];
                    if (o.仓库ID  != int_仓库ID)
                        continue;

                    return o.仓库名称;
                }
            }
            catch
            {
            }

            return "";
        }
       
        private void SetFirstFocus()
        {
            dgv_Main.Select();

            // A ticket that is not approved gets the customer IME box enabled and focused. A saved
            // ticket then has focus moved on to the 金额 cell of the last grid row.
            if (_state.State != Enum_State.已审核)
            {
                //弹出输入法
                txt_顾客IME.Enabled = true;
                txt_顾客IME.Select();
                txt_顾客IME.SetFocus();
            }

            if (_state.State != Enum_State.已保存)
                return;

            dgv_Main.SetFocus();
            dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.Rows.Count - 1].Cells["金额"];
        }

        private string getCellText(DataGridViewCell cell)
        {
            if (cell == null) return "";
            if (cell.Value == null ) return "";

            return cell.Value.ToString();
        }

        #region 保存数据
        /// <summary>
        /// Returns "" on success or when there is nothing to save, and otherwise a message;
        /// "用户取消保存!" marks a user cancel. is_空表格将删除 allows an empty, already saved ticket to be
        /// offered for deletion.
        /// </summary>
        public string do_save_data(bool is_空表格将删除, string str_挂单原因)
        {
            //是只读状态不保存
            if (_state.State == Enum_State.已审核)
                return "";

            string str_检查单据 = check_ZhangInfo();

            // An empty unsaved ticket needs nothing. An empty saved ticket either returns an error
            // or, once the user confirms, is deleted; a delete error is only logged.
            if (str_检查单据 == "行不可编辑")
            {
                if (_state.State == Enum_State.未保存)
                    return "";

                if (!is_空表格将删除)
                    return "没有可保存的数据!";

                FrmD_提示选择 oF = new FrmD_提示选择();
                oF._strInfo = "[售卖票] 中没有可保存的明细.\r\n原因: " + str_挂单原因 + "\r\n是否删除此票?";
                oF._btnOk_text = str_挂单原因;
                oF._strInfo = oF._strInfo;

                if (oF.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return "用户取消保存!";

                string str_删除结果 = OutLib.Frm_OutLib.do_删除票(_state.PiaoID.ToString());
                if (str_删除结果 != "")
                    Frame.SaveLog.Write_App(str_删除结果);

                _state.is_保存过草稿单 = true;
                return "";
            }

            if (str_检查单据 == "代码先行不可编辑")
            {
                FrmD_提示选择 oF2 = new FrmD_提示选择();
                oF2._strInfo = "[售卖票] 属于代码先行不可编辑状态.\r\n原因: " + str_挂单原因 + "\r\n是否继续进行保存?";
                oF2._btnOk_text = str_挂单原因;
                oF2._strInfo = oF2._strInfo;

                if (oF2.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return "用户取消保存!";

                // After confirmation, this removes every row without a positive order detail ID.
                // It walks backwards so that each removal does not shift rows not yet visited.
                for (int i = dgv_Main.Rows.Count - 1; i >= 0; i--)
                {//如果这一行不是新增记录 并且订单明细ID不大于0则删除
                    if (FP.Double.ToInt(dgv_Main.Rows[i].Cells["订单明细ID"].Value) > 0) continue;
                    if (dgv_Main.Rows[i].IsNewRow) continue;

                    dgv_Main.Rows.RemoveAt(i);
                }
            }

            //保存
            mod_销售票.do_读取窗口数据(this);

            string str_错误 = do_Save_触发所有模块的保存("");
            if ("" != str_错误)
                return str_错误;

            // Shows the ticket number the save assigned.
            txt_票号.Text = _o数据层.oPiao.ToString();

            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                if (dgv_Main.Rows[i].IsNewRow) continue;

                Row_Data row_Save = (Row_Data)dgv_Main.Rows[i].Tag;
                // Rows already marked "需要保存" are skipped. The others take their 销售帐ID from the
                // grid's ZhangID cell and 销售票ID from the saved ticket, then are marked.
                if (row_Save.o系统标记.要保存吗 == "需要保存") continue;

                //ID更新
                row_Save.oZhang信息.销售帐ID = FP.Double.ToInt(dgv_Main.Rows[i].Cells["ZhangID"].Value.ToString());

                //ID更新
                row_Save.oZhang信息.销售票ID = FP.Double.ToInt(_o数据层.oPiao);

                row_Save.o系统标记.要保存吗 = "需要保存";
            }

            _state.is_保存过草稿单 = true;
            _state.State = Enum_State.已保存;
            // Later actions, such as reverting approval, use PiaoID, so it must hold the saved
            // ticket's ID.
            _state.PiaoID = FP.Double.ToInt(_o数据层.oPiao);
            return "";
        }

        private string do_Save_触发所有模块的保存(string str_)
        {
            // Deep-copies the data layer so that an exception from any save handler can roll it
            // back. The error is pushed to 保存错误列表 and its message returned.
            o_数据层 old_o数据层 = Frame.CommonX.DeepCopy<o_数据层>(_o数据层);
            try
            {
                保存错误列表.Clear();
                // Handlers attached to t perform the per-module saves; with no handler, nothing is
                // saved and the result is still "".
                if (t != null)
                    t(this, str_);

                保存错误列表.Commit();
            }
            catch (Exception err)
            {
                _o数据层 = old_o数据层;
                保存错误列表.Push(err);

                return err.Message;
            }

            return "";
        }

        #endregion

        #region 窗口事件
        //关闭窗口
        private void Frm_OutLib_Edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the form failed to load its data, it closes without trying to finish the
            // ticket.
            if (_Is窗口初始化时读数据错误)
                return;

            // The close is cancelled if finishing the current ticket fails, so the form stays
            // open.
            if (!Do_结束当前票_进入初始化状态("由用户[往来帐].[保存并关闭]"))
            {
                e.Cancel = true;
                return;
            }
        }
        #endregion
    }
}
