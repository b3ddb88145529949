/*
 * Manages sale-price rules in the 售价 grid. The button, or F3, flips the current row's
 * special-price flag through biz_Goods, saves it and reloads the grid. The two batch buttons use
 * is选择记录 to require at least one ticked row, then write a value from a dialog into the ticked
 * rows' cells without saving. Cell validation rejects non-numeric or negative discounts. Any
 * change to a price or discount column sets the row's 是否修改 cell to "是".
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Linq;
using Common;
using Parameters;

namespace ItemsSetting
{
    /// <summary>
    /// 售价规则管理类
    /// </summary>
    public partial class Frm_售价管理 : Frame.FrmBaseFrame
    {
        /// <summary>
        /// 特价方式设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_特价方式设置_Click(object sender, EventArgs e)
        {
            // An empty grid has no row to act on, so the handler stops before reading CurrentRow.
            if (dgv_售价.Rows.Count < 1) { return; }

            //先判断当前选择是否为空
            if (dgv_售价.CurrentRow == null) { return; }

            // The value read is the current row's 商品ID cell, and that value is used as the
            // rule ID for the lookup, update and relocation below.
            int int_规则ID = Convert.ToInt32(dgv_售价.CurrentRow.Cells["商品ID"].Value.ToString());
            dgv_售价.CurrentRow.Cells["商品ID"].Value.ToString();

            // Ids below 1 skip the lookup and also skip the reselect at the end.
            if (int_规则ID < 1) { return; }

            Parameters.o_Goods ogoods = Parameters.biz_Goods.Query_oByID(int_规则ID.ToString());
            // If no goods record is found, nothing is toggled, but the row is still reselected
            // below.
            if (ogoods != null) {
                // Only the value 1 maps to 0; any other stored value, such as 0 or 2, becomes 1.
                if (ogoods.是否特价商品 == 1) {
                    ogoods.是否特价商品 = 0;
                } else {
                    ogoods.是否特价商品 = 1;
                }

                // Only the 是否特价商品 field name is passed, so the update targets that one column.
                if (Parameters.biz_Goods.Modify(ogoods, "是否特价商品")) {
                    // RefreshData reloads the grid, which is why the row is looked up again by
                    // 商品ID afterwards.
                    RefreshData();
                } else {
                    MessageBox.Show("当前售价规则 编号" + int_规则ID.ToString());
                }
            }

            // Makes the row with the same 商品ID current again after the reload.
            CommonFunction.Set_DgvSelectedRow(dgv_售价, "商品ID", int_规则ID.ToString());
        }

        /// <summary>
        /// 视图控件上触发DataError事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_售价_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("*** 视图控件发生错误 ***");
            // Blanking the editor text before CancelEdit stops the invalid text from being shown
            // again; CancelEdit puts back the cell's previous value.
            if (dgv_售价.EditingControl != null) {
                dgv_售价.EditingControl.Text = "";
            }

            dgv_售价.CancelEdit();
        }

        /// <summary>
        /// 重写处理对话框的快捷键
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F3 behaves like clicking the button. The key still goes to the base handler, so it
            // is not reported as handled here.
            if (keyData == Keys.F3) {
                btn_特价方式设置.PerformClick();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 判断是否有选择记录
        /// </summary>
        /// <returns></returns>
        private bool is选择记录()
        {
            bool b_Result = false;

            foreach (DataGridViewRow Row in dgv_售价.Rows) {
                // A null or "False" tick counts as unticked. Any other text, such as "True",
                // counts as selected, and the scan stops at the first one found.
                if (Row.Cells["选择"].Value == null) { continue; }
                if (Row.Cells["选择"].Value.ToString() == "False") { continue; }

                b_Result = true;
                break;
            }
            return b_Result;
        }
        /// <summary>
        /// 批量调整折扣
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_批量调整折扣_Click(object sender, EventArgs e)
        {
            if (is选择记录() == false) {
                MessageBox.Show("没有选择记录。");
                return;
            }
            FrmD_批量设置折扣 jl = new FrmD_批量设置折扣();
            decimal dec_折扣 = 0;

            bool b_Change = false;
            // Cancelling the dialog leaves b_Change false, so no completion message appears.
            if (jl.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                dec_折扣 = jl.dec_折扣;
                foreach (DataGridViewRow Row in dgv_售价.Rows) {
                    if (Row.Cells["选择"].Value != null) {
                        if (Row.Cells["选择"].Value.ToString() == "False") { continue; }
                        // Every ticked row gets the same discount. The value is only written to
                        // the grid here, not saved.
                        Row.Cells["折扣"].Value = dec_折扣;
                        b_Change = true;
                    }
                }
            }

            if (b_Change) {
                MessageBox.Show("修改完成");
            }
        }

        /// <summary>
        /// 批量调整价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_批量调整价格_Click(object sender, EventArgs e)
        {
            if (is选择记录() == false) {
                MessageBox.Show("没有选择记录。");
                return;
            }

            FrmD_批量设置价格 jW = new FrmD_批量设置价格();

            string str_选择价格 = "";
            decimal dec_浮动比例 = 0;
            bool b_Change = false;
            bool b_固定金额 = false;

            if (jW.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                str_选择价格 = jW.str_选择价格;
                dec_浮动比例 = jW.dec_浮动比例;
                b_固定金额 = jW.is固定金额;

                foreach (DataGridViewRow Row in dgv_售价.Rows)
                {
                    if (Row.Cells["选择"].Value == null) { continue; }
                    if (Row.Cells["选择"].Value.ToString() == "False") { continue; }
                    // str_选择价格 is a column name returned by the dialog. Rows with an empty cell in
                    // that column are left unchanged.
                    if (Row.Cells[str_选择价格].Value == null) { continue; }

                    if (b_固定金额 == false) {

                        // Math.Round with no digit count rounds to a whole number, half to even.
                        // For example, 12.50 × 1.1 = 13.75 becomes 14, and 10 × 1.25 = 12.5
                        // becomes 12.
                        Row.Cells[str_选择价格].Value = Math.Round(Convert.ToDecimal(Row.Cells[str_选择价格].Value.ToString()) * dec_浮动比例);
                    }
                    else {
                        // In fixed-amount mode, the ratio field is written as the price itself.
                        // For example, 9.9 sets every ticked row to 9.9.
                        Row.Cells[str_选择价格].Value = dec_浮动比例;
                    }
                    b_Change = true;
                }
            }
            if (b_Change) {
                MessageBox.Show("批量调整" + str_选择价格 + "完成");
            }
        }

        /// <summary>
        /// 编辑价格时也验证只有是数字的时候才可以编辑，不合法的话保留就数据，并且还原单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_售价_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal dec_输入的值 = 0;
            // Only the 折扣 column is checked. The price columns accept whatever the grid itself
            // allows.
            if (dgv_售价.Columns[e.ColumnIndex].Name.Trim() != "折扣") { return; }
            if (!decimal.TryParse(e.FormattedValue.ToString(), out dec_输入的值)) {
                // Setting Cancel keeps the user in the cell until valid input is entered. "abc"
                // and "-1" are refused; "0" passes.
                e.Cancel = true;
                MessageBox.Show("请输入合法的数字");
                return;
            }
            if (dec_输入的值 < 0) {
                e.Cancel = true;
                MessageBox.Show("数值不可以为负数");
                return;
            }
        }

        /// <summary>
        /// 价格或折扣列的值改变时，更新该行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_售价_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Programmatic writes, such as the batch price and discount loops, also raise this
            // event. Those rows get marked as well.
            if (dgv_售价.Columns[e.ColumnIndex].Name.Trim() == "参考售价1"
                || dgv_售价.Columns[e.ColumnIndex].Name.Trim() == "参考售价2"
                || dgv_售价.Columns[e.ColumnIndex].Name.Trim() == "商品特价"
                || dgv_售价.Columns[e.ColumnIndex].Name.Trim() == "参考售价3"
                || dgv_售价.Columns[e.ColumnIndex].Name.Trim() == "售价"
                || dgv_售价.Columns[e.ColumnIndex].Name.Trim() == "折扣"
                || dgv_售价.Columns[e.ColumnIndex].Name.Trim() == "最低限价"
                || dgv_售价.Columns[e.ColumnIndex].Name.Trim() == "普通限价")
            {
                // Marks the edited row by writing "是" into the 是否修改 cell; editing that
                // column does not re-trigger the mark, since it is not in the list above.
                dgv_售价.Rows[e.RowIndex].Cells["是否修改"].Value = "是";
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void Query_查询_MagicQuery查询事件()
        {
            RefreshData();
        }

        protected override void Dispose(bool disposing) {
            // components holds the designer-created components. The check skips disposal when none
            // were created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
