/*
 * Validates and edits the sale rows in dgv_Main for the POS form. Before saving, check_商品列表零售价检查
 * walks every row and rejects a zero retail price on a red-marked row, or a price below cost
 * unless the row is special-priced or the user holds the below-cost right. The change-quantity
 * button opens a dialog for the current row's quantity, and ModifyAmount recomputes the row's
 * money columns. A stock warning may follow, and the totals are refreshed afterwards.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Frame;
using Finance;
using Stock;
using RightManage;

namespace Stock
{
    public partial class Frm_LibPOS : FrmBaseFrame
    {
        /// <summary>
        /// 检查商品列表零售价，确保商品零售要》=门店进价。
        /// </summary>
        /// <returns>
        /// 商品列表中存在问题返回False
        /// 否则返回TRUE
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool check_商品列表零售价检查()
        {
            foreach (DataGridViewRow dgvr in dgv_Main.Rows)
            {
                if (dgvr.IsNewRow) continue;
                if (Convert.ToInt32(dgvr.Cells["商品ID"].Value) < 1) continue;

                decimal dSalePrice = Convert.ToDecimal(dgvr.Cells["单价"].Value);
                decimal dInPrice = Convert.ToDecimal(dgvr.Cells["进价"].Value);
                string sGoods = Convert.ToString(dgvr.Cells["条码"].Value);
                // Appends the barcode in brackets when it is not blank, so "123" becomes
                // "123【123】".
                sGoods += Convert.ToString(dgvr.Cells["条码"].Value).Trim() != ""
                    ? "【" + Convert.ToString(dgvr.Cells["条码"].Value) + "】"
                    : "";

                // A zero price is only blocked when the row background is red; both branches stop
                // the check at the first such row.
                if (dSalePrice == 0 && dgvr.DefaultCellStyle.BackColor == Color.Red)
                {//零售价为0的商品行
                    // Without the price-edit right the user gets a refusal only, and focus stays
                    // where it was.
                    if (!_IsHave_修改销售价权)
                    {
                        MessageBox.Show(sGoods + "零售价为0，不允许保存，请处理。");
                        return false;
                    }
                    dgv_Main.CurrentCell = dgvr.Cells["条码"];
                    back_焦点返回编码输入框();
                    MessageBox.Show(sGoods + "零售价为0，请修改零售价。");
                    return false;
                }

                // Special-priced rows, and users with the below-cost right, skip the cost
                // comparison; a zero price on a row that is not red passes because of the
                // greater-than-zero test.
                if (是否特价(dgvr) != 0) continue;
                if (_IsHave_低于进价销售权) continue;

                if (dSalePrice < dInPrice && dSalePrice > 0)
                {
                    dgv_Main.CurrentCell = dgvr.Cells["条码"];
                    back_焦点返回编码输入框();
                    MessageBox.Show(sGoods + "门店销售价【低门店进价】，不允许要保存的商品信息，请处理。");
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void back_焦点返回编码输入框()
        {
            // Hides the goods list panel and selects the code text, so the next scan or typing
            // replaces it.
            panel_GoodsList.Visible = false;
            txt_商品编码.Focus();
            txt_商品编码.SelectAll();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ModifyCurrentRowAmount()
        {
            if (dgv_Main.Rows.Count < 1) return;
            // CurrentRow is read below, so a selected row is required before the dialog opens.
            if (dgv_Main.SelectedRows.Count < 1) return;
            string GoodsBarcode = dgv_Main.CurrentRow.Cells["条码"].Value.ToString();
            string InStockAmount = dgv_Main.CurrentRow.Cells["dgvc_当前库种库存数量"].Value.ToString();
            string CurInAmount = dgv_Main.CurrentRow.Cells["dgvc_当前进仓数量"].Value.ToString();
            decimal CurSaleAmount = Convert.ToDecimal(dgv_Main.CurrentRow.Cells["dgvc_销售数量"].Value.ToString());
            // The current quantity is shown and prefilled with two decimals, for example 3 becomes
            // "3.00".
            string strSaleAmount = CurSaleAmount.ToString("0.00");

            FrmD_ModifyInf frm = new FrmD_ModifyInf();
            frm._IsInputDecimal = true;
            frm._strInfName = "出卖数量为正负1000之间的数字";
            frm._strInfValue = GoodsBarcode + "  " + InStockAmount + "  " + CurInAmount + "  " + strSaleAmount;
            frm._strName = "销售数量";
            frm._strTitle = "修改出库商品数量";
            frm._str_ModifyType = "dgvc_销售数量";
            frm._sReturnText = strSaleAmount;
            frm._状态 = lb_状态.Text == "" ? "手动" : "自动";
            if (frm.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            decimal iInputAmount = Convert.ToDecimal(frm._sReturnText);
            ModifyAmount(dgv_Main.CurrentRow.Index, iInputAmount);

            // The stock check runs after the new quantity is written, so an over-stock result only
            // warns and the change is kept.
            string check_amount = this.Check_指定行数量超过库存(dgv_Main.CurrentRow.Index);
            if (check_amount != "")
            {//库存合法检查
                MessageBox.Show(check_amount);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ModifyAmount(int iRowIndex, decimal dModifyAmount)
        {
            decimal dAmount = dModifyAmount;
            decimal dSalePrice = Convert.ToDecimal(dgv_Main.Rows[iRowIndex].Cells["单价"].Value);
            decimal dInPrice = Convert.ToDecimal(dgv_Main.Rows[iRowIndex].Cells["进价"].Value);
            dgv_Main.Rows[iRowIndex].Cells["数量"].Value = dAmount;
            // For quantity 3, price 2.50 and cost 1.80 this gives 金额 7.50, 成本金额 5.40 and 利润 2.10.
            // Profit is rounded once from the unrounded products.
            dgv_Main.Rows[iRowIndex].Cells["金额"].Value = Math.Round(dAmount * dSalePrice, 2);
            dgv_Main.Rows[iRowIndex].Cells["成本金额"].Value = Math.Round(dAmount * dInPrice, 2);
            dgv_Main.Rows[iRowIndex].Cells["利润"].Value =
                Math.Round(dAmount * dSalePrice - dAmount * dInPrice, 2);
            // Always returns true; no value is validated here.
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_改数量_Click(object sender, EventArgs e)
        {
            ModifyCurrentRowAmount();
            // Totals are refreshed even when the dialog was cancelled.
            set_刷新合计();
        }
    }
}
