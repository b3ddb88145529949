/*
 * Handles the toolbar buttons, shortcut keys and grid cell events of an outbound stock slip
 * editor. New slip, open slip and print first call do_save_data. An empty string lets them go on,
 * "取消" stops them quietly, and any other text is shown as an error. Slip locks go through 忙状态控制:
 * the form releases its current lock before it locks a new PiaoID, then sets _state and calls
 * do_初始化窗口. Edited amounts go to Do_销售单_赋值 with _is_正在读取数据 raised, then totals are refreshed and
 * the row is marked for saving.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Frame;
using Common;

using Parameters;

using DevComponents.DotNetBar;

namespace Stock
{
    public partial class Frm_OutLib_EditX : FrmBaseSizeFrame
    {
        #region 方法
        //--------------------------------------------
        //新单
        private void btn_新单_Click(object sender, EventArgs e) {
            btn_新单.Focus();
            string strMsg = do_save_data(true, "正在保存当前单据...");
            if (strMsg != "") {
                if (strMsg != "取消") do_DisplayMessage(strMsg);
                return;
            }
            // Releases the lock on the slip being left before PiaoID is reset to 0, so that slip
            // is not kept busy.
            Parameters.My_System.忙状态控制.CancelBusy_票(_myBusyState);
            _state.PiaoID = 0;
            //新添单据窗口重置为只能添加状态
            _state.State = Enum_State.未保存;
            do_初始化窗口(_state);
            SetFirstFocus();
        }

        //调单
        private void btn_调单_Click(object sender, EventArgs e) {
            #region 保存未保存的单
            string strMsg = do_save_data(true, "正在保存当前单据...");
            if (strMsg != "") {
                if (strMsg != "取消") do_DisplayMessage(strMsg);
                return;
            }
            #endregion
            // The picker lists only draft or unaudited slips of the current sale type.
            FrmD_ChoosePiaoOut od = new FrmD_ChoosePiaoOut(false);
            od._strPiaoType = _type_销售方式;
            od._strPiaoState = "草稿,未审核";

            if (od.ShowDialog() == DialogResult.Cancel) return;
            // A result below 1 is treated as no slip chosen.
            int d = Convert.ToInt32(od._strPiaoID);
            if (d < 1) {
                do_DisplayMessage("未选择单据。", true);
                return;
            }

            #region 生成在制票号
            int b6 = 0;
            // A true result means another terminal holds slip d. The call fills b6, and b6 is put
            // into the message.
            if (Parameters.My_System.忙状态控制.TestBusy_票(_myBusyState, d, ref b6) == true) {
                do_DisplayMessage("" + b6.ToString() + "单据被别的终端占用。请打开其它单据。");
                return;
            }
            #endregion
            // Drops this form's own lock first and only then takes the lock on d. If locking
            // fails, PiaoID and State stay unchanged.
            Parameters.My_System.忙状态控制.CancelBusy_票(_myBusyState);
            if (Parameters.My_System.忙状态控制.SetBusy_票(_myBusyState, d) == false) {
                do_DisplayMessage("单据锁定失败：" + d.ToString(), true);
                do_DisplayMessage("请重新调单。");
                return;
            }
            _state.PiaoID = d;
            _state.State = Enum_State.已保存;

            do_初始化窗口(_state);//设置商品对象、工具栏   
        }

        //打印单据
        private void btn_打印销售单_Click(object sender, EventArgs e) {
            // An audited slip skips saving and goes straight to printing.
            if (_state.State != Enum_State.已审核) {
                // When is_调单后打印 is set, an unaudited slip can only be printed after it is saved
                // and reopened.
                if (is_调单后打印) {
                    do_DisplayMessage("请先保存，再调单打印。");
                    return;
                }
                // A grid with at most one row prints with ID 0 and saves nothing.
                if (dgv_Main.Rows.Count <= 1) {
                    Do_打印销售单(0, _type_销售方式);
                    dgv_Main.Focus();
                    return;
                }

                string strMsg = do_save_data(false, "正在保存当前单据...");
                if (strMsg != "") {
                    if (strMsg != "取消") do_DisplayMessage(strMsg);
                    return;
                }
            }
            // Stops here if saving still left no slip ID.
            if (_state.PiaoID < 1) return;

            Do_打印销售单(_state.PiaoID, _type_销售方式);
        }
        //删除整单
        private void btn_删除单据_Click(object sender, EventArgs e) {
            string strMsg;
            if (_state.State == Enum_State.已审核) {
                MessageBox.Show("单据已审核，不能删除。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Cancel leaves the slip and its lock untouched.
            if (MessageBox.Show("是否确定 删除当前单据？", "删除整单确认", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            // Only a slip with a nonzero ID has a lock to release and a stored record to delete.
            // An unsaved slip just closes the form.
            if (_state.PiaoID != 0) {
                Parameters.My_System.忙状态控制.CancelBusy_票(_myBusyState);
                strMsg = Parameters.XiaoShou.销售出库.Delete_PiaoZhang_销售出库(_state.PiaoID.ToString());
                if (strMsg != "") {
                    MessageBox.Show(strMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _state.is_保存过草稿单 = true;
            }
            // oPiao is cleared before Close.
            _o数据层.oPiao = null;
            this.Close();
        }

        /// <summary>
        /// Returning true consumes the key. F8 and F9 go through PerformClick, so they run the same
        /// save checks as the buttons. Left and Right move between cells while the grid is focused
        /// or editing. Escape is swallowed in the grid. Return opens goods selection by code on the
        /// 商品名称 column and otherwise moves to the next cell.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {

            if (keyData == Keys.F8) {
                btn_新单.PerformClick();
                return true;
            }
            if (keyData == Keys.F9) {
                btn_调单.PerformClick();
                return true;
            }

            if (keyData == Keys.Left) {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode) {
                    dgv_Main.A_MoveCell(-1, false);
                    return true;
                }
            }
            if (keyData == Keys.Right) {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode) {
                    dgv_Main.A_MoveCell(1, false);
                    return true;
                }
            }
            if (keyData == Keys.Escape && dgv_Main.Focused) {
                return true;
            }

            if (keyData == Keys.Return) {
                if (dgv_Main.CurrentCell == null) {
                    return false;
                }
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode) {
                    if (dgv_Main.CurrentCell.OwningColumn.DataPropertyName == "商品名称") {
                        Frame.global_Set.type_商品选择模式 = Common.Type_商品选择方式.按编码.ToString();
                        bool is_go = false;
                        // A pick made on the grid's new row is passed on as is_go = true.
                        if (dgv_Main.CurrentRow.IsNewRow) is_go = true;
                        SelectGoods(dgv_Main.CurrentCell.RowIndex.ToString(), is_go);
                        return true;
                    }
                    dgv_Main.A_MoveCell(1, true);
                    return true;
                }
                return false;
            }

            return false;
        }

        private void dgv_Main_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Writes done by Do_销售单_赋值 raise this event again, and this flag ignores them.
            if (_is_正在读取数据) return;
            if (e.RowIndex < 0) return;
            if (dgv_Main.Rows[e.RowIndex].IsNewRow) return;

            string strCell = dgv_Main.Columns[e.ColumnIndex].Name;
            if (strCell == "简码" || strCell == "商品ID") return;

            DataGridViewCellCollection cells = dgv_Main.Rows[e.RowIndex].Cells;
            // For 销售 a negative quantity is flipped. For example, -3 is written back as 3. That
            // write fires this handler again, and the second pass sees 3 and changes nothing.
            if (strCell == "数量") {
                decimal dQty = Convert.ToDecimal(cells["数量"].Value);
                if (_type_销售方式 == "销售" && dQty < 0) {
                    dQty = -dQty;
                    cells["数量"].Value = dQty;
                }
            }

            OutLib.Row_Data oRw = (OutLib.Row_Data)dgv_Main.Rows[e.RowIndex].DataBoundItem;
            if (oRw == null) return;

            if (strCell == "数量" ||
                strCell == "单价" ||
                strCell == "折扣") {
                // A null amount is not passed on, but totals are still refreshed.
                if (cells[strCell].Value != null) {
                    _is_正在读取数据 = true;
                    mod_销售明细.Do_销售单_赋值(e.RowIndex, strCell, cells[strCell].Value.ToString());
                    _is_正在读取数据 = false;
                }
                do_刷新合计();
            }

            if (strCell == "对方商品名称")//读取指定单元格敏感数据
            {
                _is_正在读取数据 = true;
                mod_销售明细.Do_销售单_赋值(e.RowIndex, strCell, Convert.ToString(cells[strCell].Value));
                _is_正在读取数据 = false;
            }

            // Any accepted edit flags the row for the next save.
            if (oRw.o系统标记.要保存吗 == "否") oRw.o系统标记.要保存吗 = "是";
        }

        private void dgv_Main_CellValidated(object sender, DataGridViewCellEventArgs e) {
        }

        /// <summary>
        /// Checks only formatted, editable columns on an existing row of an unaudited slip.
        /// </summary>
        private void dgv_Main_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            if (_state.State == Enum_State.已审核) return;
            if (dgv_Main.Rows.Count < 1) return;
            if (dgv_Main.CurrentRow == null) return;
            if (dgv_Main.CurrentRow.IsNewRow) return;
            if (dgv_Main.CurrentCell == null) return;

            DataGridViewColumn oCol = dgv_Main.Columns[e.ColumnIndex];
            if (oCol.DefaultCellStyle.Format == "") return;
            if (oCol.ReadOnly) return;

            string s = (string)dgv_Main.CurrentCell.Value;
            if (s == "") return;

            decimal b = Convert.ToDecimal(s);
            // Text that converts to zero but is not literally "0", such as "0.00", is rewritten as
            // "0".
            if (b == 0 && s != "0") {
                dgv_Main.CurrentCell.Value = "0";
            }
        }

        /// <summary>
        /// An empty handler stops the grid from showing its default error dialog when a value
        /// cannot be parsed.
        /// </summary>
        private void dgv_Main_DataError(object sender, DataGridViewDataErrorEventArgs e) {
        }

        #endregion


    }
}
