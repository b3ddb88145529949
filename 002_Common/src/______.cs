/*
 * Handles input on a dialog for adding goods in bulk, with its behaviour keyed on the operation
 * type held in _strType. Edits to the three quantity boxes all go through one sign rule: returns
 * get a leading minus and other types lose any minus. Pressing Enter in an entry box moves the
 * focus to the next usable box, or clicks the OK button when none can take focus. The dialog also
 * removes grid rows that have no product id, switches the price box on or off for gift sales, and
 * exposes an event whose handlers are stored in the field z.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using Frame;
namespace Common
{
    public partial class FrmD_批量添加商品 : FrmBaseDialog
    {
        #region < Method >

        #region < 正负值设置 >

        /// <summary>
        /// Reads the quantity from the box that belongs to the current operation type. Return types
        /// (purchase return, loss report, sales return) have a positive value prefixed with a
        /// minus. For every other type, a minus in any of the three boxes clears all three.
        /// </summary>
        private void change_批量添加商品_数量正负值设置()
        {
            // Stays 0 for any type not listed below, so the sign-forcing branches then change
            // nothing.
            decimal dec数量 = 0;
            if (_strType == FrmD_批量添加商品.en_操作类型.采购入库
                || _strType == FrmD_批量添加商品.en_操作类型.采购退货
                || _strType == FrmD_批量添加商品.en_操作类型.报溢
                || _strType == FrmD_批量添加商品.en_操作类型.报损)
            {
                dec数量 = Frame.DataType.strToDecimal(this.txt_数量_入库.Text);
            }
            else if (_strType == FrmD_批量添加商品.en_操作类型.销售出库
                || _strType == FrmD_批量添加商品.en_操作类型.销售退货)
            {
                dec数量 = Frame.DataType.strToDecimal(this.txt_数量_出库.Text);
            }
            else if (_strType == FrmD_批量添加商品.en_操作类型.调库)
            {
                dec数量 = Frame.DataType.strToDecimal(this.txt_数量_调库.Text);
            }

            // Setting Text raises TextChanged and re-enters this method, but the value read is
            // then negative, so the `> 0` test stops further rewriting.
            if (_strType == FrmD_批量添加商品.en_操作类型.采购退货 || _strType == FrmD_批量添加商品.en_操作类型.报损)
            {
                if (dec数量 > 0)
                {
                    // "#0.####" keeps at most four decimals, so 2.5 becomes "-2.5" and 3 becomes
                    // "-3".
                    this.txt_数量_入库.Text = "-" + dec数量.ToString("#0.####");
                    // Puts the caret after the last digit so that typing continues at the end
                    // instead of the start of the rewritten text.
                    this.txt_数量_入库.SelectionStart = this.txt_数量_入库.Text.Length;
                }
                return;
            }

            if (_strType == FrmD_批量添加商品.en_操作类型.销售退货)
            {
                if (dec数量 > 0)
                {
                    this.txt_数量_出库.Text = "-" + dec数量.ToString("#0.####");
                    this.txt_数量_出库.SelectionStart = this.txt_数量_出库.Text.Length;
                }
                return;
            }

            // Clearing the boxes raises TextChanged again, but the empty boxes contain no minus,
            // so the recursion ends after one pass.
            if (this.txt_数量_入库.Text.Contains("-")
                || this.txt_数量_出库.Text.Contains("-")
                || this.txt_数量_调库.Text.Contains("-"))
            {
                this.txt_数量_调库.Text = "";
                this.txt_数量_出库.Text = "";
                this.txt_数量_入库.Text = "";
            }
        }

        private void txt_数量_入库_TextChanged(object sender, EventArgs e)
        {
            change_批量添加商品_数量正负值设置();
        }

        private void txt_数量_出库_TextChanged(object sender, EventArgs e)
        {
            change_批量添加商品_数量正负值设置();
        }

        private void txt_数量_调库_TextChanged(object sender, EventArgs e)
        {
            change_批量添加商品_数量正负值设置();
        }

        #endregion

        #region < 快捷键设置 >
        /// <summary>
        /// Enter tries the batch-number box first, then the purchase-price box, and clicks OK only
        /// when neither accepts focus. Focus on a hidden or disabled box returns false, so such a
        /// box is skipped.
        /// </summary>
        private void txt_数量_入库_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (L7TAUJIaznjPPodBZ4Gv(txt_批号_入库) || L7TAUJIaznjPPodBZ4Gv(txt_进价_入库))
                {
                    if (xuY4RMIhAqFuh4vrXOU0(txt_批号_入库))
                    {
                        return;
                    }
                    if (xuY4RMIhAqFuh4vrXOU0(txt_进价_入库))
                    {
                        return;
                    }
                }
                MuB9AyIhI2A3pKWUCKn4(btn_Ok);
            }
        }

        /// <summary>
        /// Enter jumps to the purchase-price box when it can take focus, and otherwise confirms the
        /// dialog.
        /// </summary>
        private void txt_批号_入库_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (L7TAUJIaznjPPodBZ4Gv(txt_进价_入库))
                {
                    if (xuY4RMIhAqFuh4vrXOU0(txt_进价_入库))
                    {
                        return;
                    }
                }
                MuB9AyIhI2A3pKWUCKn4(btn_Ok);
            }
        }

        private void txt_进价_入库_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MuB9AyIhI2A3pKWUCKn4(btn_Ok);
            }
        }

        /// <summary>
        /// Enter moves to the outbound unit-price box when it is usable, and confirms the dialog
        /// otherwise.
        /// </summary>
        private void txt_数量_出库_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (L7TAUJIaznjPPodBZ4Gv(this.txt_单价_出库))
                {
                    if (xuY4RMIhAqFuh4vrXOU0(this.txt_单价_出库))
                    {
                        return;
                    }
                }
                MuB9AyIhI2A3pKWUCKn4(this.btn_Ok);
            }
        }

        private void txt_单价_出库_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MuB9AyIhI2A3pKWUCKn4(btn_Ok);
            }
        }

        private void txt_数量_调库_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MuB9AyIhI2A3pKWUCKn4(btn_Ok);
            }
        }

        /// <summary>
        /// Enter moves to the order price box when it is usable, and confirms the dialog otherwise.
        /// </summary>
        private void txt_数量_订单_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (L7TAUJIaznjPPodBZ4Gv(this.txt_价格_订单))
                {
                    if (xuY4RMIhAqFuh4vrXOU0(this.txt_价格_订单))
                    {
                        return;
                    }
                }
                MuB9AyIhI2A3pKWUCKn4(this.btn_Ok);
            }
        }

        private void txt_价格_订单_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MuB9AyIhI2A3pKWUCKn4(this.btn_Ok);
            }
        }
        #endregion

        /// <summary>
        /// Removes product rows whose id cell holds a value below 1, and does nothing unless
        /// _IS清空商品ID为空 is set.
        /// </summary>
        private void Clear_空行(ref DataGridView dgv_Main)
        {
            int introw;
            string strColIndex;
            if (!_IS清空商品ID为空)
            {
                return;
            }
            // Walking from the last row down means that removing a row does not shift the indexes
            // of rows still to be visited.
            for (introw = (dgv_Main.Rows.Count) - 1; introw >= 0; introw--)
            {
                // The grid's uncommitted new row is skipped, because it cannot be removed.
                if (dgv_Main.Rows[introw].IsNewRow)
                {
                    continue;
                }
                // The id column depends on the type: "新品id" for 加工模板 and "gxcol_shspidhidden"
                // otherwise. For example, ids 5, 0 and -1 leave only the row with 5.
                strColIndex = "gxcol_shspidhidden";
                if (_strType == FrmD_批量添加商品.en_操作类型.加工模板)
                {
                    strColIndex = "新品id";
                }
                if (Frame.DataType.strToInt(Convert.ToString(dgv_Main.Rows[introw].Cells[strColIndex].Value)) < 1)
                {
                    dgv_Main.Rows.Remove(dgv_Main.Rows[introw]);
                }
            }
        }

        // The small control helpers the handlers above call under their compiled names (nothing defined them):
        // whether a box is shown and enabled, moving the focus to it, pressing a button, enabling a box,
        // focusing and selecting its text.
        private static bool L7TAUJIaznjPPodBZ4Gv(Control c) { return c.Visible && c.Enabled; }

        /// <summary>
        /// Returns the result of Control.Focus, which is false when the control cannot receive
        /// focus. The Enter handlers use this result to decide whether to stop or try the next box.
        /// </summary>
        private static bool xuY4RMIhAqFuh4vrXOU0(Control c) { return c.Focus(); }

        /// <summary>
        /// Raises the button's Click as if the user had pressed it, so Enter runs the same code as
        /// the OK button.
        /// </summary>
        private static void MuB9AyIhI2A3pKWUCKn4(DevComponents.DotNetBar.ButtonX b) { b.PerformClick(); }

        private static void uZ5pRtIZoVGVfwJGJLUK(Control c, bool enabled) { c.Enabled = enabled; }

        private static void qY1JGxIaMnGv5uW4nr8n(Control c) { c.Focus(); }

        private static void zn9cVGIaBT8ieuolwbM6(TextBox t) { t.SelectAll(); }

        /// <summary>Handlers of do_销售出库_对赠品标记为红色字体.</summary>
        private FrmD_批量添加商品.BoiledEventHandler z;

        #region < 赠送商品 >

        /// <summary>
        /// The outbound price box is enabled only for a normal sale. In gift mode the price is
        /// forced to "0". The quantity box then gets focus with its text selected so a new value
        /// replaces it.
        /// </summary>
        private void rb_正常销售_CheckedChanged(object sender, EventArgs e)
        {
            uZ5pRtIZoVGVfwJGJLUK(this.txt_单价_出库, this.rb_正常销售.Checked);
            qY1JGxIaMnGv5uW4nr8n(txt_数量_出库);
            zn9cVGIaBT8ieuolwbM6(txt_数量_出库);
            if (!rb_正常销售.Checked)
            {
                this.txt_单价_出库.Text = "0";
            }
        }

        #endregion

        #region < 赠送商品颜色 >
        /// <summary>
        /// Handlers are added and removed with a compare-and-swap loop on z, which avoids a lock.
        /// If another thread changes z between the read and the swap, CompareExchange returns the
        /// newer delegate and the loop retries with it.
        /// </summary>
        public event FrmD_批量添加商品.BoiledEventHandler do_销售出库_对赠品标记为红色字体
        {
            add
            {
                FrmD_批量添加商品.BoiledEventHandler handler = z;
                FrmD_批量添加商品.BoiledEventHandler comparand;
                do
                {
                    comparand = handler;
                    FrmD_批量添加商品.BoiledEventHandler combined = (FrmD_批量添加商品.BoiledEventHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref z, combined, comparand);
                }
                while ((object)handler != (object)comparand);
            }
            remove
            {
                FrmD_批量添加商品.BoiledEventHandler handler = z;
                FrmD_批量添加商品.BoiledEventHandler comparand;
                do
                {
                    comparand = handler;
                    // Removing a handler that was never added returns the same delegate, so the
                    // swap succeeds and z is left unchanged.
                    FrmD_批量添加商品.BoiledEventHandler removed = (FrmD_批量添加商品.BoiledEventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref z, removed, comparand);
                }
                while ((object)handler != (object)comparand);
            }
        }
        #endregion

        #endregion

    }
}
