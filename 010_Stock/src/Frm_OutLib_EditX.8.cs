/*
 * Part of the stock-out editing form: it ends the current document by saving or stopping before
 * the screen is cleared, stores user column widths on close, fills the salesperson box from an
 * employee picker, and refreshes the picture window as the grid cell moves.
 */
namespace Stock
{
    using Common;
    using Frame;
    using Frame.MyControls;
    using Parameters;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Frm_OutLib_EditX : FrmBaseSizeFrame
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Do_结束当前票_进入初始化状态(string str_挂单原因)
        {
            string tips = null;
            // Saving is only considered for an unaudited form with a loaded document; otherwise
            // control goes straight to the busy-state check.
            if ((this._state.State != Enum_State.已审核) && (this._o数据层.oPiao != null))
            {
                // A cell still being edited is committed first so its value is part of the save.
                if (this.dgv_Main.IsCurrentCellInEditMode)
                {
                    this.dgv_Main.EndEdit();
                    base.btn_Close.PerformClick();
                }
                // An empty result means the save succeeded or was not needed; any other text stops
                // the reset.
                tips = this.do_save_data(true, "停止录入前是否要保存当前单据内容?");
                if (tips != "")
                {
                    // The "取消" result returns false without a message; other texts are shown
                    // first.
                    if (tips != "取消")
                    {
                        MessageBox.Show(tips, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
            }
            // In the 库存查询 busy state the method reports success but leaves the screen unchanged.
            if (this._myBusyState == Parameters.My_System.BusyState_功能.库存查询)
            {
                return true;
            }
            this.Do_ClearScreen(str_挂单原因);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Frm_OutLib_EditX_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.dgvToolButton_用户自定义列宽.SaveSetting_用户自定义列宽度();
            if (this.btn_Close != null)
            {
                this.btn_Close.Visible = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_业务员_Click(object sender, EventArgs e)
        {
            FrmD_ChooseEmployee employee = new FrmD_ChooseEmployee {
                str_标题 = "请选择业务员",
                str_员工类型 = "业务员"
            };
            employee.is允许管理本机默认业务员 = true;

            // The box changes only on OK; cancelling keeps the current salesperson.
            if (employee.ShowDialog() == DialogResult.OK)
            {
                o_Employee chooseEmployee = employee.chooseEmployee;
                this.cb_业务员.Text = chooseEmployee.姓名;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_顾客_MouseEnter(object sender, EventArgs e)
        {
            this.mod_顾客.ToolTopShow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgv_Main_CurrentCellChanged_1(object sender, EventArgs e)
        {
            // The picture is refreshed only while its window exists and is visible.
            if ((this._FrmD_商品图片 != null) && this._FrmD_商品图片.Visible)
            {
                this.Show_图片();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
