/*
 * Part of the outbound-stock edit form: it keeps the product-picker button aligned with the
 * current product-code cell, hooks key handling into grid text editors, decides on close what
 * happens to the current ticket, and shows a customer balloon on hover. Closing runs FormClosing,
 * then Do_结束当前票_进入初始化状态, which commits any pending edit and checks completeness with
 * check_ZhangInfo. Depending on the result it saves the ticket, trims bad rows and saves, or
 * deletes it; a false return cancels the close. The methods share _state_PiaoOut, _oPiaoOut,
 * deleted_帐 and isDGV折扣输入 with the rest of the form.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using Frame;
using Frame.MyControls;
using Parameters;
using RightManage;

namespace Stock
{
    public partial class Frm_OutLib_Edit : FrmBaseSizeFrame
    {
        #region SelectChanged
        /// <summary>
        /// Entering a cell, scrolling and resizing columns all move the grid's cells on screen, so
        /// each one recomputes the picker button's place.
        /// </summary>
        private void dgv_Main_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            ReSet_btn_选择商品_position();
        }
        private void dgv_Main_Scroll(object sender, ScrollEventArgs e)
        {
            ReSet_btn_选择商品_position();
        }
        private void dgv_Main_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            ReSet_btn_选择商品_position();
        }
        private void ReSet_btn_选择商品_position()
        {
            // With no rows the button is hidden, but execution still continues to the current-cell
            // checks below.
            if (dgv_Main.RowCount < 1)
            {
                btn_选择商品.Visible = false;
            }

            if (dgv_Main.CurrentCell == null)
            {
                return;
            }

            if (dgv_Main.CurrentCell.OwningColumn.Name != "col_商品编码")
            {
                btn_选择商品.Visible = false;
                return;
            }

            if (dgv_Main.ReadOnly == true)
            {
                btn_选择商品.Visible = false;
                return;
            }

            // allColumnWidth(1) sums only column 0, so the button's right edge meets that column's
            // right edge after the row header and horizontal scroll. E.g. grid Left 10, column 0
            // width 120, header 40, button width 20, offset 0 gives Left 10+120-20+40 = 150.
            btn_选择商品.Left = dgv_Main.Left + allColumnWidth(1) - btn_选择商品.Width + dgv_Main.RowHeadersWidth - dgv_Main.HorizontalScrollingOffset;

            // Every row is taken to have the current row's height. E.g. grid Top 50, header 25,
            // height 22, index 3, offset 0 gives Top 50+25+66 = 141.
            btn_选择商品.Top
                = dgv_Main.Top + dgv_Main.ColumnHeadersHeight
                + dgv_Main.CurrentRow.Height * dgv_Main.CurrentRow.Index - dgv_Main.VerticalScrollingOffset;

            btn_选择商品.Visible = true;

            // The button is hidden if it would fall below the grid's visible bottom or rise into
            // the header area.
            if (btn_选择商品.Top > dgv_Main.Top + dgv_Main.Height - btn_选择商品.Height)
            {
                btn_选择商品.Visible = false;
            }

            if (btn_选择商品.Top < dgv_Main.Top + dgv_Main.ColumnHeadersHeight)
            {
                btn_选择商品.Visible = false;
            }
        }
        /// <summary>
        /// Adds the widths of columns 0 through column_idx-1, hidden or not; column_idx 0 or less
        /// returns 0.
        /// </summary>
        private int allColumnWidth(int column_idx)
        {
            int width = 0;
            int ii = 0;
            while (ii < column_idx)
            {
                width = width + ((DataGridViewColumn)dgv_Main.Columns[ii]).Width;
                ii++;
            }
            return width;
        }
        #endregion
        #region EditingControlShowing
        private void dgv_Main_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The type check is exact, so only plain text-box editors get the key handlers.
            if (e.Control.GetType() != typeof(DataGridViewTextBoxEditingControl))
            {
                return;
            }
            DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;

            if (tb != null)
            {
                tb.KeyUp += new KeyEventHandler(tb_KeyUp);

                tb.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            }
        }

        #region 输入事件
        /// <summary>
        /// Ctrl+C copies the cell's stored Value, not the editor's selected text; a null value
        /// copies an empty string.
        /// </summary>
        private void tb_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control == true)
            {
                if (e.KeyCode == Keys.C)
                {
                    if (dgv_Main.CurrentCell.Value != null)
                        ToClipboard(dgv_Main.CurrentCell.Value.ToString());
                    else
                        ToClipboard("");
                }
            }
        }
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgv_Main.CurrentCell == null)
                return;

            string colName = dgv_Main.Columns[dgv_Main.CurrentCell.ColumnIndex].Name;

            // Only the price and pricing-quantity columns are limited to numeric input, passing 4
            // to the shared helper.
            if (colName == "col_单价"
                || colName == "col_最大计价量"
                || colName == "col_计价量"
                || colName == "col_零售价")
            {
                if (colName == "col_零售价")
                {
                    // This flag records that retail-price input happened in the grid, for other
                    // code of the form to read.
                    isDGV折扣输入 = true;
                }
                Frame.CommFun.KeyPress_只允许数字录入(dgv_Main, e, 4);
            }
        }

        #endregion
        #endregion
        private void Frm_OutLib_Edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            Write_用户操作("Frm_OutLib_Edit.Frm_Lib_Out_FormClosing");

            // If the ticket failed to load, the window closes without trying to save it.
            if (_Is加载票时发生异常)
            {
                return;
            }

            if (Do_结束当前票_进入初始化状态("Frm_OutLib_Edit.Frm_Lib_Out_FormClosing"))
            {
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Returns false, keeping the ticket open, when busy, when a save fails or when the user
        /// declines the dialog; otherwise true. Audited tickets and a null ticket skip straight to
        /// the final message.
        /// </summary>
        private bool Do_结束当前票_进入初始化状态(string str_挂单原因)
        {
            if (_state_PiaoOut.isBusy == Enum_Busy.忙)
            {
                return false;
            }

            string str;
            string str_1;

            if (_state_PiaoOut.State != Enum_State.已审核 && _oPiaoOut != null)
            {
                // EndEdit commits the cell being edited so the completeness check and the save see
                // its value; focus then leaves the grid.
                if (dgv_Main.IsCurrentCellInEditMode)
                {
                    dgv_Main.EndEdit();
                    btn_Close.Focus();
                }

                str = check_ZhangInfo();

                if (str == "完整")
                {
                    str_1 = SavePiaoZhangData();
                    if (str_1 != "")
                    {
                        MsgBox.Show(str_1, true);
                        Trace.WriteLine("保存失败：" + str_1);
                        return false;
                    }
                }

                if (str == "不完整")
                {
                    FrmD_提示选择 frm_提示选择 = new FrmD_提示选择();
                    frm_提示选择._strInfo = "已填写货票信息，" + "\n\n请选择\"" + str_挂单原因 + "\"或 也可以自行【关闭】再次确认.";

                    frm_提示选择._btnOk_text = str_挂单原因;

                    if (frm_提示选择.ShowDialog() != DialogResult.OK)
                        return false;
                    // Incomplete rows are removed before saving, with their detail IDs queued in
                    // deleted_帐.
                    DeleteDgvErrorRows();

                    str_1 = SavePiaoZhangData();
                    if (str_1 != "")
                    {
                        MsgBox.Show(str_1, true);
                        Trace.WriteLine("保存失败：" + str_1);
                        return false;
                    }
                }

                // An empty ticket that was never saved has nothing stored, so the delete is only
                // offered after a save. A delete error is shown, but the form is still reset and
                // true returned.
                if (str == "空票" && _state_PiaoOut.State != Enum_State.未保存)
                {
                    FrmD_提示选择 frm_提示选择1 = new FrmD_提示选择();
                    frm_提示选择1._strInfo = "请检查输入商品数量，" + "\n\n请选择\"" + str_挂单原因 + "\"或 也可以自行【关闭】再次确认.";

                    frm_提示选择1._btnOk_text = str_挂单原因;

                    if (frm_提示选择1.ShowDialog() != DialogResult.OK)
                        return false;

                    str_1 = Delete_票据(_state_PiaoOut.PiaoID.ToString());
                    if (str_1 != "")
                    {
                        MsgBox.Show(str_1, true);
                    }
                    do_加载_上_窗口恢复默认状态();
                    _state_PiaoOut.Set_初始化为_未保存();
                }
            }

            // The "ticket ended" message is shown unless the busy state is 单据关闭.
            if (_myBusyState != Parameters.My_System.BusyState_功能.单据关闭)
            {
                MsgBox.Show("当前单据已结束.", true);
            }

            return true;
        }
        private void Frm_OutLib_Edit_FormClosed(object sender, FormClosedEventArgs e)
        {
            Write_用户操作("Frm_OutLib_Edit.Frm_Lib_Out_FormClosed");
            dgvToolButton_表格设置.Enabled = false;

            if (this.auto_handBook_base != null)
            {
                this.auto_handBook_base.Visible = false;
            }

        }
        /// <summary>
        /// Walks backwards so removing a row doesn't shift rows not yet visited; the new-row
        /// placeholder is skipped. A row is dropped if quantity is empty or "0", or if price,
        /// pricing quantity, product ID or name is empty.
        /// </summary>
        private void DeleteDgvErrorRows()
        {
            for (int ii = dgv_Main.Rows.Count - 1; ii >= 0; ii--)
            {
                DataGridViewRow dgvRow = dgv_Main.Rows[ii];
                if (dgv_Main.Rows[ii].IsNewRow == true)
                {
                    continue;
                }

                if (getCellText(dgv_Main.Rows[ii].Cells["col_数量"]).Equals("")
                    || getCellText(dgv_Main.Rows[ii].Cells["col_数量"]).Equals("0")
                    || getCellText(dgv_Main.Rows[ii].Cells["col_单价"]) == ""
                    || getCellText(dgv_Main.Rows[ii].Cells["col_计价量"]) == ""
                    || getCellText(dgv_Main.Rows[ii].Cells["col_商品ID"]) == ""
                    || getCellText(dgv_Main.Rows[ii].Cells["col_商品名称"]) == "")
                {
                    // Only rows with a detail ID exist in storage, so only those are recorded for
                    // deletion.
                    if (getCellText(dgv_Main.Rows[ii].Cells["col_明细ID"]) != "")
                    {
                        deleted_帐.Add(getCellText(dgv_Main.Rows[ii].Cells["col_明细ID"]));
                    }
                    dgv_Main.Rows.Remove(dgvRow);
                }
            }
        }

        #region 顾客弹出信息

        private void txt_顾客_MouseEnter(object sender, EventArgs e)
        {
            // The customer button appears on hover unless the ticket is audited.
            if (_state_PiaoOut.State != Enum_State.已审核)
            {
                this.btn_顾客.Visible = true;
            }

            //顾客信息
            if (_oCustomer == null || _oCustomer.积分 < 1)
                return;
            balloonTip_顾客.SetBalloonCaption(txt_顾客, "顾客信息");
            balloonTip_顾客.SetBalloonText(txt_顾客, GetCustomerInfo());
            balloonTip_顾客.ShowBalloon(txt_顾客);
        }


        #endregion

    }
}
