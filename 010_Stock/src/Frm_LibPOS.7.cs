/*
 * Handles the editing actions on the point-of-sale grid dgv_Main: changing the current line's sale
 * price, deleting one line, cancelling the whole bill, and switching a line between normal and
 * gift. Each action reads and writes cells of the current row by the AppConstVar column names, and
 * the button handlers call set_刷新合计 afterwards to refresh the totals. A row is a gift when its
 * Str_COUNT_赠品 cell converts to 1. setRedColorRow_赠品 paints such rows red, and
 * ModifyCurrentRowPrice treats a red fore color as the gift marker. Permission flags gate price
 * edits and gift changes, and deletions and cancellations also go through PosDB so that stored
 * bill data follows the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using RightManage;
using Parameters;
using Finance;

namespace Stock
{
    public partial class Frm_LibPOS : FrmBaseFrame
    {
        /// <summary>
        /// Opens FrmD_ModifyInf preloaded with the row's goods data, price limits and permission
        /// flags, then writes the entered price back and recomputes the row's amounts.
        /// </summary>
        private void ModifyCurrentRowPrice()
        {
            if (dgv_Main.RowCount < 1)
            {
                return;
            }
            if (dgv_Main.SelectedRows.Count < 1)
            {
                return;
            }
            // Rows with a zero sale price are left alone; goodsPriceFor_赠品设置 sets gift rows to
            // zero, so they stop here too.
            if (Global.StrToDecimal(dgv_Main.CurrentRow.Cells[AppConstVar.Str_SALEPRICE].Value.ToString()) == 0)
            {
                return;
            }
            // 赠品行不能改单价
            if (dgv_Main.CurrentRow.DefaultCellStyle.ForeColor == System.Drawing.Color.Red)
            {
                return;
            }
            if (!_IsHave_修改销售价权)
            {
                MessageBox.Show(GlobalVar.Str_没有权限进行售价修改);
                return;
            }
            // A goods id of zero or less ends silently, while an id with no goods record shows the
            // message with the id appended.
            int i_GoodsId = Convert.ToInt32(dgv_Main.CurrentRow.Cells[AppConstVar.Str_GoodsId].Value);
            if (i_GoodsId < 1)
            {
                return;
            }
            else
            {
                // The goods record supplies the reference price and minimum price limits that are
                // handed to the dialog.
                o_Goods _oGoods = biz_Goods.Query_oByID(i_GoodsId.ToString());
                if (null == _oGoods)
                {
                    MessageBox.Show(GlobalVar.Str_输入的药品编码不存在 + i_GoodsId.ToString());
                    return;
                }
                string str_GoodsName = dgv_Main.CurrentRow.Cells[AppConstVar.Str_GoodsName].Value.ToString();
                string str_Spec = dgv_Main.CurrentRow.Cells[AppConstVar.Str_Spec].Value.ToString();
                string str_Unit = dgv_Main.CurrentRow.Cells[AppConstVar.Str_Unit].Value.ToString();
                decimal d_原零售价 = Global.StrToDecimal(dgv_Main.CurrentRow.Cells[AppConstVar.Str_RetailPrice].Value.ToString());
                string str_原零售价 = d_原零售价.ToString(AppConstVar.Str_DecimalFormat);
                decimal d_当前零售价 = Global.StrToDecimal(dgv_Main.CurrentRow.Cells[AppConstVar.Str_SALEPRICE].Value.ToString());
                string str_当前零售价 = d_当前零售价.ToString(AppConstVar.Str_DecimalFormat);
                decimal d_进价 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells[AppConstVar.Str_GoodsPrice].Value);

                FrmD_ModifyInf _FrmD_ModifyInf = new FrmD_ModifyInf();
                _FrmD_ModifyInf._IsInputDecimal = true;
                _FrmD_ModifyInf._strInfName = GlobalVar.Str_历史销售均价;
                // The info text joins name, spec, unit and original retail price, with Str_分隔符
                // between each of them.
                _FrmD_ModifyInf._strInfValue = str_GoodsName + GlobalVar.Str_分隔符 + str_Spec + GlobalVar.Str_分隔符 + str_Unit + GlobalVar.Str_分隔符 + str_原零售价;
                _FrmD_ModifyInf._strName = GlobalVar.Str_警告__;
                _FrmD_ModifyInf._strTitle = GlobalVar.Str_图书库存系统_销售限价;
                _FrmD_ModifyInf._str_ModifyType = AppConstVar.Str_SALEPRICE;
                // _sReturnText starts as the current sale price and holds the entered value after
                // OK; it is read back further down.
                _FrmD_ModifyInf._sReturnText = str_当前零售价;
                _FrmD_ModifyInf._is_赠品 = false;
                _FrmD_ModifyInf._IsHave_低于进价销售权 = _IsHave_低于进价销售权;
                _FrmD_ModifyInf._IsHave_低于普通限价销售权 = _IsHave_低于普通限价销售权;
                _FrmD_ModifyInf._str_零售价 = Global.StrToDecimal(str_原零售价);
                _FrmD_ModifyInf._d_进价 = d_进价;
                _FrmD_ModifyInf._d_普通限价 = _oGoods.参考售价;
                _FrmD_ModifyInf._d_最低限价 = _oGoods.最低限价;
                _FrmD_ModifyInf._is_不计算库存 = _oGoods.不计算库存 == 1 ? true : false;
                // Cancel leaves the row exactly as it was.
                if (_FrmD_ModifyInf.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                decimal d_数量 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells[AppConstVar.Str_COUNT].Value);
                decimal d_新零售价 = Global.StrToDecimal(_FrmD_ModifyInf._sReturnText);
                decimal d_折扣 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells[AppConstVar.Str_DisCount].Value);
                dgv_Main.CurrentRow.Cells[AppConstVar.Str_SALEPRICE].Value = d_新零售价;
                // For example, quantity 3 at a new price of 12.50 gives a need-pay amount of
                // 37.50. A discount cell of 2 gives a real-pay amount of 35.50. The discount is
                // subtracted as an amount, and both results are rounded to 2 places.
                decimal p_Money = d_数量 * d_新零售价;
                dgv_Main.CurrentRow.Cells[AppConstVar.Str_Retail_s_NeedPaySum].Value = Global.Resj2(p_Money, 2);
                dgv_Main.CurrentRow.Cells[AppConstVar.Str_Retail_s_RealPaySum].Value = Global.Resj2(p_Money - d_折扣, 2);
            }
        }

        /// <summary>
        /// Totals are recalculated after the price edit.
        /// </summary>
        private void btn_改单价_Click(object sender, EventArgs e)
        {
            this.ModifyCurrentRowPrice();
            this.set_刷新合计();
        }

        /// <summary>
        /// Removes the current grid row and, when the row carries a detail id that PosDB can find,
        /// first deletes that stored detail.
        /// </summary>
        private void DeleteCurrentRow()
        {
            if (dgv_Main.RowCount < 1)
            {
                return;
            }
            if (dgv_Main.SelectedRows.Count < 1)
            {
                return;
            }
            // The index is captured before removal so the selection can be placed relative to it.
            int CurrentRowNo = dgv_Main.CurrentRow.Index;
            string _str_DetailID = Convert.ToString(dgv_Main.CurrentRow.Cells[AppConstVar.Str_DetailId].Value);
            // A blank detail id means the row has no stored detail to delete.
            if (_str_DetailID.Trim() != "" && null != PosDB.SelectDetail(_str_DetailID))
            {
                PosDB.DeleteDetail(_str_DetailID);
            }
            dgv_Main.Rows.RemoveAt(CurrentRowNo);
            // The row that moved up into the same index gets the focus, on its count cell. If the
            // removed row was the last one, the new last row is chosen instead. Example: with 5
            // rows, deleting index 4 leaves 4 rows, 4 >= 4, so index 3 is selected. An emptied
            // grid selects nothing.
            if (CurrentRowNo < dgv_Main.RowCount)
            {
                dgv_Main.CurrentCell = dgv_Main.Rows[CurrentRowNo].Cells[AppConstVar.Str_COUNT];
                dgv_Main.CurrentCell.Selected = true;
            }
            if (dgv_Main.RowCount > 0 && CurrentRowNo >= dgv_Main.RowCount)
            {
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 1].Cells[AppConstVar.Str_COUNT];
                dgv_Main.CurrentCell.Selected = true;
            }
            this.set_刷新合计();
        }
        /// <summary>
        /// Confirmation is asked only when rows exist, so an empty grid is reset without a prompt.
        /// </summary>
        private void ClearAllRow()
        {
            if (dgv_Main.Rows.Count > 0)
            {
                if (MessageBox.Show(
                    GlobalVar.Str_确定取消订单, GlobalVar.Str_订单取消,
                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // With an open bill, every line of it is cancelled through PosDB by its 销售票ID. A
            // non-empty returned string is shown as an error, but the window reset still follows.
            if (null != _oPiaoOut)
            {
                string _str_Error = (string)PosDB.CanndelBillAll(_oPiaoOut.销售票ID.ToString());
                if (_str_Error != "")
                {
                    MessageBox.Show(_str_Error, GlobalVar.Str_提示, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            this.set_刷新合计();
            // The window is returned to its initial state after the cancellation.
            this.InitWindowShow();
        }

        private void btn_删除_Click(object sender, EventArgs e)
        {
            DeleteCurrentRow();
            this.set_刷新合计();
        }

        private void btn_全清_Click(object sender, EventArgs e)
        {
            ClearAllRow();
            this.set_刷新合计();
        }
        /// <summary>
        /// Toggles the current row's gift status by asking goodsPriceFor_赠品设置 for the opposite of
        /// the current flag.
        /// </summary>
        private void set_赠品()
        {
            if (dgv_Main.CurrentRow == null)
            {
                return;
            }
            else
            {
                if (0 == dgv_Main.Rows.Count)
                {
                    return;
                }
            }
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                return;
            }
            if (!_IsHave_赠品销售权)
            {
                MessageBox.Show(GlobalVar.Str_没有权限进行赠品的设置);
                return;
            }
            // Only a flag value of 1 counts as a gift; any other value counts as a normal line.
            bool Is_赠品 = Convert.ToInt32(dgv_Main.CurrentRow.Cells[AppConstVar.Str_COUNT_赠品].Value) == 1;
            goodsPriceFor_赠品设置(!Is_赠品);
        }
        /// <summary>
        /// Repaints every row from its gift flag. SelectionForeColor is set too, so the color stays
        /// visible while the row is selected.
        /// </summary>
        private void setRedColorRow_赠品()
        {
            foreach (DataGridViewRow _Row in dgv_Main.Rows)
            {
                if (_Row.IsNewRow)
                {
                    continue;
                }
                if (Convert.ToInt32(_Row.Cells[AppConstVar.Str_COUNT_赠品].Value) == 1)
                {
                    _Row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    _Row.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    _Row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    _Row.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                }
            }
        }
        /// <summary>
        /// Computes the price and amount for the requested gift state, passes them with the row
        /// index to Modify_赠品, then repaints the rows.
        /// </summary>
        private void goodsPriceFor_赠品设置(bool Is_赠品)
        {

            decimal _decimal_原零售价 = 0;
            decimal _decimal_零售价 = 0;
            decimal _decimal_金额 = 0;
            if (null == dgv_Main.CurrentRow)
            {
                return;
            }
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                return;
            }
            _decimal_原零售价 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells[AppConstVar.Str_RetailPrice].Value);
            _decimal_零售价 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells[AppConstVar.Str_SALEPRICE].Value);
            bool Is_当前赠品 = Convert.ToInt32(dgv_Main.CurrentRow.Cells[AppConstVar.Str_COUNT_赠品].Value) == 1;
            // Asking for the state the row already has does nothing.
            if (Is_赠品 == Is_当前赠品)
            {
                return;
            }
            if (Is_赠品)
            {
                // A gift is priced at zero, so its amount is zero as well.
                _decimal_零售价 = new decimal(0);
            }
            else
            {
                // When a row stops being a gift, its price comes from PosDB.GetCustomerGoodsPrice
                // for the current customer and its original retail price from the goods record.
                // With no customer, the prices read from the row above are kept.
                int i_Goodsid = Convert.ToInt32(dgv_Main.CurrentRow.Cells[AppConstVar.Str_GoodsId].Value);
                o_Goods _oGoods = biz_Goods.Query_oByID(i_Goodsid.ToString());
                if (null != _oCustomer)
                {
                    int i_CustomerId = _oCustomer.顾客ID;
                    _decimal_零售价 = PosDB.GetCustomerGoodsPrice(i_CustomerId.ToString(), _oGoods.商品ID.ToString());
                    _decimal_原零售价 = _oGoods.零售价;
                }
            }
            decimal _decimal_数量 = Global.StrToDecimal(dgv_Main.CurrentRow.Cells[AppConstVar.Str_COUNT].Value.ToString());
            // For example, quantity 2 at 8.35 gives an amount of 16.70, rounded to 2 places.
            _decimal_金额 = Global.Resj2(_decimal_零售价 * _decimal_数量, 2);
            Modify_赠品(Is_赠品, dgv_Main.CurrentRow.Index, _decimal_零售价, _decimal_原零售价, _decimal_金额);
            setRedColorRow_赠品();
        }
    }
}
