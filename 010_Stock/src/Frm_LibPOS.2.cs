/*
 * Part of the POS sale form: it fills grid rows in dgv_Main from goods and stock data and later
 * saves those rows as sales ledger records. Add_一行商品 appends a row, picks a price, and works out
 * amount, cost and profit. saveRow reads the same cells back, adds or modifies the record through
 * biz_Zhang_Out, and marks the row as saved. Both methods depend on the same grid column names, so
 * a renamed column must be changed in both.
 */
namespace Stock {
    using System;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using Parameters;

    /// <summary>
    ///  POS售货窗体
    /// </summary>
    public partial class Frm_LibPOS : Frame.FrmBaseFrame {
        /// <summary>
        /// Returns false when the ticket ID is below 1, when a non-empty expiry text cannot be
        /// parsed, or when an add fails. Otherwise it reaches the end, marks the row as saved and
        /// returns true.
        /// </summary>
        private bool saveRow(DataGridViewRow row, string editType) {
            #region o_Zhang_Out

            o_Zhang_Out oZhang_Out = new o_Zhang_Out();

            oZhang_Out.销售帐ID = Class_Convert.ObjTointNumber(row.Cells["销售帐ID"].Value);
            oZhang_Out.销售票ID = Class_Convert.ObjTointNumber(row.Cells["销售票ID"].Value);
            // Rows that are not yet tied to a ticket with a positive ID are left unsaved.
            if (oZhang_Out.销售票ID < 1) return false;

            // getCellText gives "" for an empty cell, and Convert.ToInt32("") throws a
            // FormatException, so both ID cells must be filled.
            oZhang_Out.商品ID = Convert.ToInt32(getCellText(row.Cells["商品ID"]));
            oZhang_Out.仓库ID = Convert.ToInt32(getCellText(row.Cells["仓库ID"]));
            oZhang_Out.成本金额 = Convert.ToDecimal(row.Cells["成本金额"].Value);
            oZhang_Out.折前售价 = Convert.ToDecimal(row.Cells["零售价"].Value);
            oZhang_Out.利润 = Convert.ToDecimal(row.Cells["利润"].Value);
            oZhang_Out.卖价 = Convert.ToDecimal(row.Cells["单价"].Value);
            oZhang_Out.数量 = Convert.ToDecimal(row.Cells["数量"].Value);
            oZhang_Out.销售金额 = Convert.ToDecimal(row.Cells["金额"].Value);
            oZhang_Out.时间 = DateTime.Now;

            // Convert.ToString gives "" for a null cell value, so a row with no expiry date skips
            // the parse.
            string date = Convert.ToString(row.Cells["有效期"].Value);
            if (date != "") {
                try {
                    oZhang_Out.有效期 = Convert.ToDateTime(date);
                } catch {
                    MessageBox.Show("日期格式不正确");
                    return false;
                }
            }

            #endregion

            bool  result = false;

            if (string.Equals(editType, "news")) {
                int outId = 0;
                result = biz_Zhang_Out.Add(oZhang_Out, ref outId);
                // The new ledger ID is written back into the row before the result is checked. A
                // later "edit" save then finds this ID in 销售帐ID.
                row.Cells["销售帐ID"].Value = outId;
                if (!result) return false;
            }

            if (string.Equals(editType, "edit")) {
                // Only the listed fields are updated, so the ticket ID and 时间 keep their stored
                // values.
                result = biz_Zhang_Out.Modify(oZhang_Out, "商品ID,仓库ID,成本金额,折前售价,利润,卖价,数量,销售金额,有效期");
            }

            row.Cells["要保存吗"].Value = "已保存";

            return true;
        }

        /// <summary>
        /// 获取单元格的字符串
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private string getCellText(DataGridViewCell cell) {
            if (cell == null) return "";
            if (cell.Value == null) return "";
            return cell.Value.ToString();
        }

        public void Add_一行商品(o_Goods oGoods, o_NowLib oNowLib, decimal deci_数量, decimal deci_电子称单价_当前行使用) {
            if (oGoods == null) {
                return;
            }

            dgv_Main.Rows.Add();
            // Setting CurrentCell on the new last row makes it CurrentRow, so every write below
            // lands in that row.
            dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 1].Cells["品名"];

            dgv_Main.CurrentRow.Cells["商品ID"].Value = oGoods.商品ID;
            dgv_Main.CurrentRow.Cells["条码"].Value = oGoods.条码;
            dgv_Main.CurrentRow.Cells["品名"].Value = oGoods.品名;
            dgv_Main.CurrentRow.Cells["空白"].Value = oGoods.商品备注;
            dgv_Main.CurrentRow.Cells["单位"].Value = oGoods.单位;
            dgv_Main.CurrentRow.Cells["规格"].Value = oGoods.规格;

            decimal D_price = 0;
            // A non-zero scale price takes precedence over the customer's price for the goods.
            if (deci_电子称单价_当前行使用 != 0) {
                D_price = deci_电子称单价_当前行使用;
            } else {
                // the customer's price for the goods
                D_price = PosDB.GetCustomerGoodsPrice(_oCustomer.顾客ID.ToString(), oGoods.商品ID.ToString());
            }

            dgv_Main.CurrentRow.Cells["零售价"].Value = oGoods.参考售价.ToString("0.00");
            dgv_Main.CurrentRow.Cells["单价"].Value = D_price;
            dgv_Main.CurrentRow.Cells["数量"].Value = deci_数量;
            // Math.Round uses round-half-to-even by default, for example 2.5 × 0.05 = 0.125 gives
            // 0.12.
            dgv_Main.CurrentRow.Cells["金额"].Value = Math.Round(D_price * deci_数量, 2);
            dgv_Main.CurrentRow.Cells["不计算库存"].Value = oGoods.不计算库存;

            // Goods not counted in stock get no warehouse and no cost. Their profit is the whole
            // amount.
            if (oGoods.不计算库存 != 0) {
                dgv_Main.CurrentRow.Cells["进价"].Value = 0;
                dgv_Main.CurrentRow.Cells["批号"].Value = "";
                dgv_Main.CurrentRow.Cells["仓库ID"].Value = 0;
                dgv_Main.CurrentRow.Cells["仓库"].Value = "";
                dgv_Main.CurrentRow.Cells["空白"].Value = 0;
                dgv_Main.CurrentRow.Cells["成本金额"].Value = 0;
                decimal sum = Math.Round(D_price * deci_数量, 2);
                dgv_Main.CurrentRow.Cells["利润"].Value = sum;
                return;
            }

            dgv_Main.CurrentRow.Cells["进价"].Value = oNowLib.进价.ToString("0.00");
            dgv_Main.CurrentRow.Cells["批号"].Value = oNowLib.批号;
            dgv_Main.CurrentRow.Cells["仓库ID"].Value = oNowLib.仓库ID;
            // Looks up the warehouse name, and leaves it empty when no warehouse is found for the
            // ID.
            dgv_Main.CurrentRow.Cells["仓库"].Value = (biz_Lib.Query_oByID(oNowLib.仓库ID.ToString()) == null ? "" : biz_Lib.Query_oByID(oNowLib.仓库ID.ToString()).仓库名称);
            dgv_Main.CurrentRow.Cells["成本金额"].Value = Math.Round(oNowLib.进价 * deci_数量, 2);
            // Example: price 10, cost 6.5, quantity 3 gives 30 − 19.5 = 10.50.
            decimal oNumber = Math.Round(D_price * deci_数量 - oNowLib.进价 * deci_数量, 2);
            dgv_Main.CurrentRow.Cells["利润"].Value = oNumber;
            // This replaces the goods remark written into 空白 above with the stock ID.
            dgv_Main.CurrentRow.Cells["空白"].Value = oNowLib.库存ID;
        } 
        
        /// <summary>
        /// Releases the form's component container before the base class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 
    } 
}
