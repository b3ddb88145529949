/*
 * Handles the order form's 审核入库 button, goods selection into dgv_Main, arrow and Return key
 * navigation in the grid, and per-row amount recalculation. The button handler runs a chain of
 * guards (status, window state, row count, date, header check, row check). It then saves through
 * SavePiaoZhangData, reloads the record, runs the uniqueness check and asks for confirmation
 * before it writes the new status and closes. SelectGoods is reached both from the button and from
 * Return in one grid column. The handlers share _oPiaoInOrder and _WindowState, which the approval
 * flow replaces as it advances.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.Data;
using Common;

namespace Stock
{
    public partial class Frm_InOrder_Edit : Frame.FrmBaseSizeFrame
    {
        #region 保存或审核

        private void btn_审核入库_Click(object sender, EventArgs e)
        {
            // The flow runs only while 状态 equals StringTable entry 6058, the same value that is
            // written back if the status update below fails.
            if (_oPiaoInOrder.状态 != StringTable.Get(6058))
            {
                return;
            }

            // 6976 is the window state set after a successful approval, so a second click does
            // nothing.
            if (_WindowState == StringTable.Get(6976))
            {
                return;
            }

            // A count of one or less is rejected, which allows for the blank new row the grid
            // keeps at the end.
            if (dgv_Main.RowCount <= 1)
            {
                MessageBox.Show(StringTable.Get(12192));
                dgv_Main.Focus();
                return;
            }

            // No message is shown here when Check_结账日期 fails.
            if (!Check_结账日期(dtp_日期.Value))
            {
                return;
            }

            // check_PiaoInfo returns an empty string on success; otherwise its text is searched
            // for keywords to pick the control to focus, and both checks can match.
            string message = this.check_PiaoInfo();
            if (message != "")
            {
                MessageBox.Show(message + StringTable.Get(12210));
                if (message.Contains(StringTable.Get(16108)))
                {
                    txt_供应商IME.Focus();
                }
                if (message.Contains(StringTable.Get(2126)))
                {
                    cb_经办人.DroppedDown = true;
                    cb_经办人.Focus();
                }
                return;
            }

            // Rows with a zero or null 商品ID are removed before the row check and the save.
            this.DeleteNullRows();

            string zhangMessage = this.check_ZhangInfo();
            // Success here is the specific text of entry 12230 rather than an empty string, and a
            // failure shows a fixed message instead of the returned one.
            if (zhangMessage != StringTable.Get(12230))
            {
                MessageBox.Show(StringTable.Get(29258));
                dgv_Main.Focus();
                return;
            }

            // The save happens before the uniqueness check and confirmation, so those later exits
            // leave saved data with the old status.
            message = this.SavePiaoZhangData();
            if (message != "")
            {
                MessageBox.Show(message);
                dgv_Main.Focus();
                return;
            }

            // The record is reloaded so the object updated below matches what was saved; 录入日期
            // keeps only its date part.
            Parameters.o_Piao_In_Order oPiao = (Parameters.o_Piao_In_Order)Parameters.biz_Piao_In_Order.Query_oByID(_oPiaoInOrder.订单票ID.ToString());
            oPiao.录入日期 = oPiao.录入日期.Date;
            if (oPiao == null)
            {
                MessageBox.Show(StringTable.Get(12944), StringTable.Get(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The window state changes from 2762 to 2692 once the record has been saved.
            if (_WindowState == StringTable.Get(2762))
            {
                _WindowState = StringTable.Get(2692);
            }
            _oPiaoInOrder = oPiao;

            // A non-empty result lists conflicting rows, shown in a dialog with no question, and
            // approval stops there.
            DataTable dt = (DataTable)Parameters.CaiGou.采购订单.Check_采购订单单品唯一性(_oPiaoInOrder.订单票ID.ToString());
            if (dt != null && dt.Rows.Count != 0)
            {
                FrmD_整单提示 f = new FrmD_整单提示();
                f._dt = dt;
                f._str_提示 = StringTable.Get(55340);
                f._is_询问 = false;
                f.ShowDialog();
                return;
            }

            if (MessageBox.Show(StringTable.Get(24810), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // The status is changed on the in-memory object before Update; on failure it is
            // restored so the object and the button state still match the database.
            this._oPiaoInOrder.状态 = StringTable.Get(1788);
            if (!new Parameters.db_Piao_In_Order().Update(this._oPiaoInOrder, StringTable.Get(1856)))
            {
                MessageBox.Show(StringTable.Get(12488), StringTable.Get(4702), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this._oPiaoInOrder.状态 = StringTable.Get(6058);
                return;
            }

            // Once the update succeeds, the record is reloaded, the window state is set to block
            // re-entry, the controls are locked and the form closes.
            _oPiaoInOrder = (Parameters.o_Piao_In_Order)Parameters.biz_Piao_In_Order.Query_oByID(oPiao.订单票ID.ToString());
            _WindowState = StringTable.Get(6976);
            this.setControlsReadOnly();
            this.Close();
        }

        #endregion

        #region
        /// <summary>
        /// The current row's 条码 text, or an empty string, becomes the dialog's initial search code.
        /// </summary>
        private void btn_选择商品_Click(object sender, EventArgs e)
        {
            string strCode = "";
            if (dgv_Main.CurrentRow != null)
            {
                if (dgv_Main.CurrentRow.Cells["条码"].Value != null)
                {
                    strCode = dgv_Main.CurrentRow.Cells["条码"].Value.ToString();
                }
            }
            SelectGoods(strCode);
        }

        private void SelectGoods(string strCode)
        {
            if (dgv_Main.CurrentRow == null)
            {
                return;
            }
            // EndEdit commits any pending cell edit before the dialog works on the grid.
            dgv_Main.EndEdit();

            Common.FrmD_SelectGoodsX f = new Common.FrmD_SelectGoodsX();
            f.set_批量添加(ref dgv_Main, "规格");
            f._IniCode = strCode;
            f.set_窗口功能类型(Common.enum_选择商品类型.采购订单);

            // On cancel, focus returns to 条码; on OK, the chosen goods and their stock quantity for
            // the cb_仓库 warehouse fill the row via Add_一行商品 and focus moves to 数量. Totals refresh
            // either way.
            if (f.ShowDialog() != DialogResult.OK)
            {
                if (dgv_Main.CurrentRow.Cells["条码"].Visible)
                {
                    dgv_Main.CurrentCell = dgv_Main.CurrentRow.Cells["条码"];
                }
            }
            else
            {
                Parameters.o_Goods oGoods = f._oGoods;
                decimal number = new Parameters.db_NowLib().SelectByID_库存数量(oGoods.商品ID, Convert.ToInt32(this.cb_仓库.SelectedValue)); //库存数量

                Add_一行商品(oGoods, number);

                if (dgv_Main.CurrentRow.Cells["数量"].Visible)
                {
                    dgv_Main.CurrentCell = dgv_Main.CurrentRow.Cells["数量"];
                }
            }

            set_刷新合计();
            dgv_Main.BeginEdit(true);
        }
        #endregion

        #region Is_存在商品
        /// <summary>
        /// Compares 商品ID as text and skips the new-row placeholder.
        /// </summary>
        private bool Is_存在商品(string str_商品ID)
        {
            if (dgv_Main.Rows.Count < 1)
            {
                return false;
            }
            foreach (DataGridViewRow dr in dgv_Main.Rows)
            {
                if (dr.IsNewRow) continue;
                if (Convert.ToString(dr.Cells["商品ID"].Value) == str_商品ID)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region DeleteNullRows
        private void DeleteNullRows()
        {
            // The loop runs backwards so a removal only shifts rows that are already checked. For
            // example, with rows 0 to 3 and row 1 blank, removing row 1 moves only rows 2 and 3.
            for (int i = dgv_Main.RowCount - 1; i >= 0; i--)
            {
                DataGridViewRow dr = dgv_Main.Rows[i];
                if (dr.IsNewRow)
                {
                    continue;
                }
                // Convert.ToInt32 turns a null value into 0, so rows with no 商品ID are removed as
                // well.
                if (Convert.ToInt32(dr.Cells["商品ID"].Value) == 0)
                {
                    dgv_Main.Rows.Remove(dr);
                    continue;
                }
            }
        }
        #endregion
        #region  处理特殊快捷按钮
        /// <summary>
        /// 处理特殊快捷按钮
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes the key, so neither the grid nor its editor also handles the
            // arrow.
            if (keyData == Keys.Left)
            {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    dgv_Main.A_MoveCell(-1, false);
                    return true;
                }
            }

            if (keyData == Keys.Right)
            {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    dgv_Main.A_MoveCell(1, false);
                    return true;
                }
            }

            // Escape is consumed only when the grid itself has focus, not while an editing control
            // holds it.
            if (dgv_Main.Focused && keyData == Keys.Escape)
            {
                return true;
            }

            if (keyData == Keys.Return)
            {
                if (this.dgv_Main.CurrentCell == null)
                {
                    return false;
                }
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    // Return in the column named by entry 8586 opens goods selection with the
                    // trimmed cell text; in any other column it moves to the next cell.
                    if (this.dgv_Main.CurrentCell.OwningColumn.Name == StringTable.Get(8586))
                    {
                        this.SelectGoods(Convert.ToString(this.dgv_Main.CurrentCell.Value).Trim());
                        return true;
                    }
                    dgv_Main.A_MoveCell(1, true);
                    return true;
                }
                return false;
            }
            // Returning false lets every unhandled key go on to normal processing.
            return false;
        }
        #endregion

        #region 数据校验
        private void dgv_Main_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = this.dgv_Main.Columns[e.ColumnIndex].Name;
            // After either the quantity or price cell validates, the amount cell is recomputed as
            // quantity times price. Math.Round on decimals rounds half to even, so 2.5 × 1.01 =
            // 2.525 becomes 2.52.
            if (columnName == StringTable.Get(2968) || columnName == StringTable.Get(5354))
            {
                decimal t_count = Convert.ToDecimal(this.dgv_Main.Rows[e.RowIndex].Cells[StringTable.Get(2968)].Value);
                decimal t_price = Convert.ToDecimal(this.dgv_Main.Rows[e.RowIndex].Cells[StringTable.Get(5354)].Value);
                // The new-row placeholder is left untouched.
                if (this.dgv_Main.CurrentRow.IsNewRow)
                {
                    return;
                }
                this.dgv_Main.Rows[e.RowIndex].Cells[StringTable.Get(8714)].Value = Math.Round(t_count * t_price, 2);
            }
        }

        #endregion
    }
}
