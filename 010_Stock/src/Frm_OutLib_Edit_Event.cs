/*
 * Handles the two actions that replace the ticket being edited: starting a new one and reloading a
 * saved one. Both do nothing while _state_PiaoOut is busy, and both pass through Do_结束当前票_进入初始化状态,
 * which can cancel the action, before resetting the window. Reloading also claims the chosen
 * ticket in the shared busy-state control, then loads the ticket and customer into the form's
 * fields.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using Common;
using RightManage;

namespace Stock
{
    public partial class Frm_OutLib_Edit
    {

        /// <summary>
        /// 新单
        /// </summary>
        private void btn_新单_Click(object sender, EventArgs e)
        {
            if (_state_PiaoOut.isBusy == Enum_Busy.忙)
                return;

            Write_用户操作("忙，点击_新單_");

            if (!Do_结束当前票_进入初始化状态("结束当前票？新单"))
                return;

            do_加载_上_窗口恢复默认状态();
            // Still being busy after the reset means the old ticket did not close. The user is
            // told, but the handler carries on.
            if (_state_PiaoOut.isBusy == Enum_Busy.忙)
            {
                Public_Function.ShowMessage("当前票未能结束", true);
            }
            MyLog.Write("新单");
            _is_直接新单_关闭动画 = true;
            _is_直接调单_关闭动画 = false;
            SetFirstFocus();
        }
        /// <summary>
        /// 调单
        /// </summary>
        private void btn_调单_Click(object sender, EventArgs e)
        {
            if (_state_PiaoOut.isBusy == Enum_Busy.忙)
                return;

            FrmD_ChoosePiaoOut frm = new FrmD_ChoosePiaoOut(false);
            frm._strPiaoState = "开单中";
            frm._strPiaoType = _strOutLibType;
            // The ticket is chosen before the current one is ended, so cancelling here leaves the
            // current ticket untouched.
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            int PiaoID = Public_Function.StringToInt(frm._strPiaoID);
            if (PiaoID < 1)
            {
                Public_Function.ShowMessage("未选择有效的票", true);
                return;
            }

            if (!Do_结束当前票_进入初始化状态("结束当前票？调单"))
                return;

            int busyOwner = 0;
            // This runs after the current ticket has already been ended, so an occupied ticket
            // aborts with the form already reset.
            if (Parameters.My_System.忙状态控制.TestBusy_票(_myBusyState, PiaoID, ref busyOwner))
            {
                MessageBox.Show("此票正被占用：" + busyOwner + "");
                return;
            }

            // A failed lock is only reported, and loading still goes on.
            if (!Parameters.My_System.忙状态控制.SetBusy_票(_myBusyState, PiaoID))
            {
                Public_Function.ShowMessage("锁定票失败，票号：" + PiaoID.ToString(), true);
                MessageBox.Show("锁定失败，继续载入票");
            }

            do_加载_上_窗口恢复默认状态();
            if (!_state_PiaoOut.Set_初始化为_已保存(PiaoID))
            {
                Public_Function.ShowMessage("载入票失败", true);
            }

            string _strDo = do_加载_下_加载销售票和顾客_回写全局变量(_state_PiaoOut.PiaoID, false);
            if (_strDo != "")
            {
                Public_Function.ShowMessage(_strDo, true);
            }
            _is_直接调单_关闭动画 = true;
            _is_直接新单_关闭动画 = false;
        }

    }
}
