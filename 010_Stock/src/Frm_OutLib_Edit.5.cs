/*
 * Keeps the rows of the dgv_Main grid consistent while they are edited. The validated step makes
 * quantities negative for the "铺货计算" type, converts between the 数量 and 后台用_整数数量 columns through
 * the goods' 副单位比率 when the quantity input mode is "件数", then recomputes the amount, cost and
 * discount cells. The validating handler checks a typed 零售价 against permission flags and the
 * price-limit and warning checks before the edit is committed. CellLeave records the index of the
 * new row, and the Enter handler of btn_选择商品 uses it to move focus back to that row's sp_id cell.
 */
using System;
using Common;
using System.Windows.Forms;
using RightManage;
using Finance;
using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_OutLib_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// Takes the row and column just validated. The four cell values are read into locals
        /// first, and later steps update these locals along with the cells they write.
        /// </summary>
        private void dgv_Main_CellValidated(int RowIndex, int ColumnIndex)
        {
            decimal d_bcnumber = Convert.ToDecimal(dgv_Main.Rows[RowIndex].Cells["数量"].Value);
            decimal old_dj = Convert.ToDecimal(dgv_Main.Rows[RowIndex].Cells["零售价"].Value);
            decimal d_qdj = Convert.ToDecimal(dgv_Main.Rows[RowIndex].Cells["单位进价"].Value);
            decimal d_js = Convert.ToDecimal(dgv_Main.Rows[RowIndex].Cells["后台用_整数数量"].Value);

            //铺货计算
            if (_strOutLibType == "铺货计算" && d_bcnumber > 0)
            {
                // For the "铺货计算" type a positive quantity is flipped and written back, so 5
                // becomes -5. A value that is already negative is left alone, and the case count
                // is handled the same way below.
                d_bcnumber = -d_bcnumber;
                dgv_Main.Rows[RowIndex].Cells["数量"].Value = d_bcnumber;
            }
            if (_strOutLibType == "铺货计算" && d_js > 0)
            {
                d_js = -d_js;
                dgv_Main.Rows[RowIndex].Cells["后台用_整数数量"].Value = d_js;
            }

            // Editing 数量 in "件数" mode recomputes the case count as quantity divided by 副单位比率,
            // rounded through "f2", so 25 / 12 = 2.0833 becomes 2.08. A null goods lookup or a
            // zero ratio skips the update.
            if (GetQuantityInputMode() == "件数"
                && dgv_Main.Columns[ColumnIndex].Name == "数量"
                && dgv_Main.Rows[RowIndex].Cells["sp_name"].Tag != null
                && dgv_Main.Rows[RowIndex].Cells["sp_name"].Tag.ToString() != "")
            {
                Parameters.o_Goods o_Goods = biz_Goods.Query_oByID(dgv_Main.Rows[RowIndex].Cells["sp_name"].Tag.ToString());
                if (o_Goods != null && o_Goods.副单位比率 != 0)
                {
                    d_js = d_bcnumber / o_Goods.副单位比率;
                    d_js = Convert.ToDecimal(d_js.ToString("f2"));
                    dgv_Main.Rows[RowIndex].Cells["后台用_整数数量"].Value = d_js;
                }
            }

            // This is the reverse direction and runs only when case input is enabled: 3 cases with
            // a ratio of 12 give 36 in 数量.
            if (GetQuantityInputMode() == "件数"
                && dgv_Main.Columns[ColumnIndex].Name == "后台用_整数数量"
                && dgv_Main.Rows[RowIndex].Cells["sp_name"].Tag != null
                && dgv_Main.Rows[RowIndex].Cells["sp_name"].Tag.ToString() != ""
                && IsCaseInputEnabled())
            {
                Parameters.o_Goods sp = biz_Goods.Query_oByID(dgv_Main.Rows[RowIndex].Cells["sp_name"].Tag.ToString());
                if (sp != null && sp.副单位比率 != 0)
                {
                    d_bcnumber = d_js * sp.副单位比率;
                    d_bcnumber = Convert.ToDecimal(d_bcnumber.ToString("f2"));
                    dgv_Main.Rows[RowIndex].Cells["数量"].Value = d_bcnumber;
                }
            }

            // The amount cells below are not written while the grid's current row is the new row.
            if (dgv_Main.CurrentRow.IsNewRow) return;

            //金额四舍五入
            dgv_Main.Rows[RowIndex].Cells["金额"].Value = Math.Round(d_bcnumber * old_dj, 2);
            // Amounts use the possibly negated quantity, each rounded to two places: quantity -2,
            // 零售价 5 and 单位进价 3 give 金额 -10, 成本金额 -6 and 成本差异 -4.
            dgv_Main.Rows[RowIndex].Cells["成本金额"].Value = Math.Round(d_bcnumber * d_qdj, 2);
            dgv_Main.Rows[RowIndex].Cells["成本差异"].Value = Math.Round(d_bcnumber * old_dj - d_bcnumber * d_qdj, 2);

            if (dgv_Main.Columns[ColumnIndex].Name == "零售价")
            {
                decimal d_bcpricesp = Convert.ToDecimal(dgv_Main.Rows[RowIndex].Cells["零售价"].Value);
                decimal dec_zjg = Convert.ToDecimal(dgv_Main.Rows[RowIndex].Cells["后台用_零售价11"].Value);
                // 折扣 is the new 零售价 divided by 后台用_零售价11, so 8 over 10 gives 0.8. A zero base
                // gives 0 instead of dividing, and a ratio above 9999 is replaced by 1.
                decimal 折扣 = dec_zjg == 0 ? 0 : d_bcpricesp / dec_zjg;
                if (折扣 > 9999)
                {
                    折扣 = 1;
                }
                dgv_Main.Rows[RowIndex].Cells["折扣"].Value = 折扣;
            }
        }

        private void dgv_Main_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a typed 零售价 on an existing row of an unaudited document is checked. Read-only
            // cells and rows with 允许进价销售 set to 1 skip every check.
            if (_state_PiaoOut.State == Enum_State.已审核) return;
            if (dgv_Main.RowCount < 1) return;
            if (dgv_Main.CurrentRow == null) return;
            if (dgv_Main.CurrentRow.IsNewRow) return;
            if (dgv_Main.Columns[e.ColumnIndex].Name != "零售价") return;

            decimal SaleBasePrice = Convert.ToDecimal(e.FormattedValue);
            decimal PurchaseBasePrice = Convert.ToDecimal(dgv_Main.Rows[e.RowIndex].Cells["单位进价"].Value);
            decimal dc_DBasePrice = Convert.ToDecimal(dgv_Main.Rows[e.RowIndex].Cells["后台用_调出进价"].Value);
            decimal dc_DWBasePrice = Convert.ToDecimal(dgv_Main.Rows[e.RowIndex].Cells["成本_原单位"].Value);
            bool bl_AllowBuyPrice = Convert.ToInt32(dgv_Main.Rows[e.RowIndex].Cells["允许进价销售"].Value) == 1;
            bool _BlackWriteOff = Convert.ToInt32(dgv_Main.Rows[e.RowIndex].Cells["后台用_红冲"].Value) == 1;
            bool bIsReadOnly = dgv_Main.Rows[e.RowIndex].Cells["零售价"].ReadOnly;

            if (bIsReadOnly) return;
            if (bl_AllowBuyPrice) return;

            // A zero price with 修改销售价权 puts the 后台用_零售价11 value back into the text editor, or
            // leaves it blank if that value is also zero. It then selects the text and cancels,
            // which keeps focus in the cell. With no editing control, the edit is simply
            // cancelled.
            if (_IsHave_修改销售价权 && SaleBasePrice == 0)
            {
                MessageBox.Show("零售价不可为0，请输入其它值！");
                if (dgv_Main.EditingControl == null)
                {
                    e.Cancel = true;
                    return;
                }
                if (dgv_Main.EditingControl.GetType().ToString() != "System.Windows.Forms.DataGridViewTextBoxEditingControl")
                    return;
                DataGridViewTextBoxEditingControl txtbox = dgv_Main.EditingControl as DataGridViewTextBoxEditingControl;
                decimal OldBasePrice = Convert.ToDecimal(dgv_Main.Rows[e.RowIndex].Cells["后台用_零售价11"].Value);
                txtbox.Text = OldBasePrice.ToString("f4");
                if (Convert.ToDecimal(txtbox.Text) == 0)
                {
                    txtbox.Text = "";
                }
                txtbox.SelectAll();
                e.Cancel = true;
                return;
            }

            // "铺货计算" documents skip the limit and warning checks.
            if (_strOutLibType == "铺货计算") return;

            string strMessage = CheckSalePriceLimit(PurchaseBasePrice, SaleBasePrice,
                dc_DBasePrice, dc_DWBasePrice,
                bl_AllowBuyPrice,
                "",
                _BlackWriteOff, _IsHave_低于普通限价销售权, _IsHave_低于进价销售权);
            // A non-empty message from CheckSalePriceLimit is shown, and validation ends there.
            if (strMessage != "")
            {
                MessageBox.Show(strMessage);
                return;
            }

            strMessage = CheckSalePriceWarning(PurchaseBasePrice, SaleBasePrice,
                dc_DBasePrice, dc_DWBasePrice,
                bl_AllowBuyPrice,
                "",
                _BlackWriteOff);
            // A non-empty warning asks Yes/No with No as the default. Answering No cancels the
            // edit, so the user must change the price.
            if (strMessage != ""
                && MessageBox.Show(strMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void dgv_Main_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Any data error in the grid shows the same message, clears the editor's text and
            // cancels the edit, which discards the typed value.
            MessageBox.Show("单据编码太长或者不存在！");
            if (dgv_Main.EditingControl != null)
            {
                dgv_Main.EditingControl.Text = "";
            }
            dgv_Main.CancelEdit();
        }

        private void dgv_Main_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a cell of the new row stores its index. Leaving any other row resets it to
            // -1, which btn_选择商品_Enter treats as nothing to return to.
            if (dgv_Main.Rows[e.RowIndex].IsNewRow)
            {
                _iCurrentEditRowIndex = e.RowIndex;
            }
            else
            {
                _iCurrentEditRowIndex = -1;
            }
        }

        private void btn_选择商品_Enter(object sender, EventArgs e)
        {
            if (_iCurrentEditRowIndex == -1) return;

            // Focus goes back to sp_id only when that column is visible.
            if (dgv_Main.Rows[_iCurrentEditRowIndex].Cells["sp_id"].Visible)
            {
                dgv_Main.CurrentCell = dgv_Main.Rows[_iCurrentEditRowIndex].Cells["sp_id"];
            }
        }
    }
}
