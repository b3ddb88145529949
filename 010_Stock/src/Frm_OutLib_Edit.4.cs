/*
 * Handles the outbound document form's button actions, keyboard routing and grid recalculation.
 * Printing and deletion both branch on _state_PiaoOut.State. An approved (已审核) document prints
 * directly and cannot be deleted. An unapproved one must first be saved through SavePiaoZhangData
 * and reloaded into _oPiaoOut before Print_票据 runs. ProcessCmdKey routes F8, F9, the arrow keys,
 * Escape and Return either to buttons or to Move_Cell on dgv_Main. dgv_Main_CellValidated rewrites
 * the value in the 8680 column while isDGV折扣输入 is set, recomputes the derived price cells, and
 * then passes four of the columns on to the overload that takes row and column indexes.
 */
using System;
using System.Windows.Forms;
using Frame;
using Common;

namespace Stock
{
    public partial class Frm_OutLib_Edit : FrmBaseSizeFrame
    {
        private void btn_打印销售单_Click(object sender, EventArgs e)
        {
            // Approved documents skip every check and the save, so only unapproved ones are
            // validated, saved and reloaded before printing.
            if (_state_PiaoOut.State != Enum_State.已审核)
            {
                if (Is_禁止打印())
                {
                    MessageBox.Show(DecryptString(12872));
                    return;
                }
                // A row count of 1 or less is treated as having no item lines, so the message is
                // shown and focus goes back to the grid.
                if (dgv_Main.RowCount <= 1)
                {
                    MessageBox.Show(DecryptString(12192), _oPiaoOut.单据号);
                    dgv_Main.Focus();
                    return;
                }

                Write_用户操作("打印销售单");
                // SavePiaoZhangData returns an empty string on success; any other text is shown
                // and printing stops.
                string str_信息 = SavePiaoZhangData();
                if (str_信息 != "")
                {
                    MessageBox.Show(str_信息);
                    return;
                }
                // The record is reloaded so _oPiaoOut holds the saved data; a null result aborts
                // printing with a message.
                _oPiaoOut = (Parameters.o_Piao_Out)Get_票据(DecryptString(12926) + _state_PiaoOut.PiaoID.ToString());
                if (_oPiaoOut == null)
                {
                    MessageBox.Show("请返回查询窗口中打印", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // A PiaoID below 1 means nothing is printed, and no message is shown.
            if (_state_PiaoOut.PiaoID >= 1)
                Print_票据(_state_PiaoOut.PiaoID, _strOutLibType);
        }

        private void btn_删除单据_Click(object sender, EventArgs e)
        {
            if (_state_PiaoOut.State == Enum_State.已审核)//如果该单已审核
            {
                MessageBox.Show("请反审核后再进行删除！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("删除后不能恢复，一定要删除？", "删除提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            Write_用户操作("删除销售单据");
            // Delete_票据 is called only for a nonzero PiaoID, so an unsaved document (ID 0) goes
            // straight to the reset steps; a non-empty result keeps the form open.
            if (_state_PiaoOut.PiaoID != 0)
            {
                string str_信息 = Delete_票据(_state_PiaoOut.PiaoID.ToString());
                if (str_信息 != "")
                {
                    MessageBox.Show(str_信息, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            do_加载_上_窗口恢复默认状态();
            _state_PiaoOut.Set_初始化为_未保存();
            _is_直接新单_关闭动画 = true;
            this.Close();
        }

        private void btn_查看订单未采购商品_Click(object sender, EventArgs e)
        {
            FrmD_销售订单无批次的单品 frm = new FrmD_销售订单无批次的单品();
            frm._str_订单票ID = _oPiaoOut.订单票ID.ToString();
            frm.Show();
        }

        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F8:
                    btn_新单.PerformClick();
                    break;
                case Keys.F9:
                    btn_调单.PerformClick();
                    break;
                case Keys.Left:
                    if (!dgv_Main.IsCurrentCellInEditMode && !dgv_Main.Focused)
                        return false;
                    Move_Cell(dgv_Main, -1, false);
                    break;
                case Keys.Right:
                    if (!dgv_Main.IsCurrentCellInEditMode && !dgv_Main.Focused)
                        return false;
                    Move_Cell(dgv_Main, 1, false);
                    break;
                case Keys.Escape:
                    if (!dgv_Main.IsCurrentCellInEditMode)
                        return false;
                    break;
                case Keys.Return:
                    if (dgv_Main.CurrentCell == null)
                        return false;
                    if (!dgv_Main.IsCurrentCellInEditMode && !dgv_Main.Focused)
                        return false;
                    // A cell showing "获取失败！" re-runs goods selection by code with the text the
                    // user typed, instead of moving to the next cell.
                    if (Convert.ToString(dgv_Main.CurrentCell.Value) == "获取失败！")
                    {
                        Frame.global_Set.type_商品选择模式 = Common.Type_商品选择方式.按编码.ToString();
                        SelectGoods(dgv_Main.CurrentCell.EditedFormattedValue.ToString().Trim());
                        return true;
                    }
                    // Return moves forward one cell with true as the third argument, while the
                    // arrow keys pass false.
                    Move_Cell(dgv_Main, 1, true);
                    break;
                default:
                    return false;
            }
            return true;
        }

        private void dgv_Main_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_Main.RowCount < 1)
                return;
            if (dgv_Main.CurrentRow == null)
                return;
            // Rows are not recalculated when the document's 票状态 equals DecryptString(13066).
            if (_oPiaoOut != null && _oPiaoOut.票状态 == DecryptString(13066))
                return;

            string colName = dgv_Main.Columns[e.ColumnIndex].Name;
            DataGridViewRow row = dgv_Main.Rows[e.RowIndex];

            if (colName == DecryptString(8680)
                && !dgv_Main.CurrentRow.IsNewRow
                && row.Cells[DecryptString(2874)].Value != null)
            {
                // A row whose 8836 column holds 1 is left unchanged.
                if (Convert.ToInt32(row.Cells[DecryptString(8836)].Value) == 1)
                    return;

                string str_折扣 = Convert.ToString(dgv_Main.CurrentRow.Cells[DecryptString(8680)].Value);
                if (str_折扣 == "")
                    return;

                #region 折扣输入换算
                // The conversion runs only while isDGV折扣输入 is true and the value is above 2. The
                // DecryptString(13076) prefix is added and DecryptString(13084) is removed before
                // parsing. The flag is cleared, so the rewritten value is not converted again. A
                // result of 0 becomes 1.
                if (Convert.ToDecimal(str_折扣) > 2 && isDGV折扣输入)
                {
                    isDGV折扣输入 = false;
                    str_折扣 = DecryptString(13076) + str_折扣.Replace(DecryptString(13084), "");
                    decimal 折扣 = Convert.ToDecimal(str_折扣);
                    if (折扣 == 0)
                        折扣 = 1;
                    row.Cells[DecryptString(8680)].Value = 折扣;
                }
                #endregion

                #region 计算单价和金额
                decimal jin = Convert.ToDecimal(row.Cells[DecryptString(8646)].Value);
                decimal u总数量 = Convert.ToDecimal(row.Cells[DecryptString(2968)].Value);
                decimal discount = Convert.ToDecimal(row.Cells[DecryptString(8680)].Value);
                decimal u换算 = Convert.ToDecimal(row.Cells[DecryptString(8816)].Value);
                // For example, with jin 10, discount 0.85, quantity 6 and u换算 2, u单价 is 8.5
                // (rounded to 4 places), the 8702 cell is 51.00 and the 8828 cell is 25.50. When
                // jin is 0, the derived cells keep their old values.
                if (jin != 0)
                {
                    decimal u单价 = Math.Round(jin * discount, 4);
                    dgv_Main.CurrentRow.Cells[DecryptString(8664)].Value = u单价;
                    dgv_Main.CurrentRow.Cells[DecryptString(8702)].Value = Math.Round(u单价 * u总数量, 2);
                    dgv_Main.CurrentRow.Cells[DecryptString(8828)].Value = Math.Round(u单价 * u总数量 / u换算, 2);
                }
                #endregion
            }

            // Edits to any of these four columns, including the column just recalculated, continue
            // into the overload.
            if (colName == DecryptString(2968)
                || colName == DecryptString(8722)
                || colName == DecryptString(8664)
                || colName == DecryptString(8680))
            {
                dgv_Main_CellValidated(e.RowIndex, e.ColumnIndex);
            }
        }
    }
}
