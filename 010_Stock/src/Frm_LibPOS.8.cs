/*
 * Holds the sales-slip side of the POS window, working on the current slip object, the chosen
 * customer and the line grid that these methods share. InitWindowShow resets the window to a fresh
 * walk-in slip, and showDgv fills the grid from a stored slip. ReCompute prices a single line,
 * Check_指定行数量超过库存 checks a line against stock, and set_刷新合计 shows the grid totals. SavePiaoZhang
 * validates and sums the grid through sumJinECount_checkPiaoZhang, fills the slip, saves it, and
 * then reloads it so later saves update the same slip.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Parameters;
using RightManage;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace Stock
{
    public partial class Frm_LibPOS : Frame.FrmBaseFrame
    {
        private void InitWindowShow()
        {
            // Clearing the slip object means the next save creates a new slip rather than updating
            // the last one. The customer is reset to the one found for "散客".
            this._oPiaoOut = null;
            this._WindowState = "新增";
            this._oCustomer = CustomerInf.SelCustomerInf("散客");
            ShowCustomerInf(false);
            // The shown number is the text "销售单" followed by the current date and time.
            // SavePiaoZhang copies it onto a new slip and later replaces it with the stored
            // number.
            txt_单号.Text = "销售单" + DateTime.Now;
            this.txt_备注.Text = "";
            showDgv(null);
            ShowLib();
            this.txt_商品编码.Focus();
            this.txt_商品编码.Select();
        }

        private void showDgv(o_Piao_Out oPiaoOut)
        {
            // Rows are cleared first, so passing null leaves an empty grid. The gift colouring
            // runs whether or not a slip was read.
            this.dgv_Main.Rows.Clear();

            if (oPiaoOut != null)
            {
                Read_Zhang_To_Dgv(oPiaoOut.销售票ID);
            }
            setRedColorRow_赠品();
        }

        private void set_刷新合计()
        {
            // Both boxes are blanked first, so an empty grid shows no totals rather than stale
            // ones.
            txt_总数量.Text = "";
            txt_总金额.Text = "";
            if (this.dgv_Main.Rows.Count <= 0)
            {
                return;
            }
            this.txt_总数量.Text = Class_Sum.Sum(this.dgv_Main, sDgvColName.数量, "").ToString("0.00");
            this.txt_总金额.Text = Class_Sum.Sum(this.dgv_Main, sDgvColName.商品总价, "").ToString("0.00");
        }

        private bool ReCompute(int iRowIndex)
        {
            if (this.dgv_Main.Rows.Count < 1)
            {
                return false;
            }
            // Gift rows count as handled (true) but keep whatever price they already have.
            if (Class_Convert.ObjTointNumber(this.dgv_Main.Rows[iRowIndex].Cells[sDgvColName.赠品].Value) == 1)
            {
                return true;
            }
            int intComputeGoodsID = Class_Convert.ObjTointNumber(this.dgv_Main.Rows[iRowIndex].Cells[sDgvColName.商品ID].Value);
            // A row with no goods ID, or an ID below 1, cannot be priced, and the method returns
            // false.
            if (intComputeGoodsID < 1)
            {
                return false;
            }

            o_Goods oGoods = GoodsInf.SelGoodsDetailInf(intComputeGoodsID.ToString());
            // The cast drops any fraction of 副单位比率 before it is passed to the discount lookup as
            // text.
            int dGoodsWeight = (int)oGoods.副单位比率;

            string strCustomerLevel = "";
            if (this._oCustomer != null)
            {
                // The lookup receives the customer's 顾客ID, or an empty string when no customer is
                // set.
                strCustomerLevel = _oCustomer.顾客ID.ToString();
            }

            decimal d = GoodsInf.SelCusLevelGoodsDiscount(strCustomerLevel, dGoodsWeight.ToString());
            decimal dGoodsPrice = Class_Convert.ObjTodecimalNumber(d);

            decimal dGoodsQuantity = Class_Convert.ObjTodecimalNumber(this.dgv_Main.Rows[iRowIndex].Cells[sDgvColName.数量].Value);
            decimal dRealWeight = Class_Convert.ObjTodecimalNumber(this.dgv_Main.Rows[iRowIndex].Cells[sDgvColName.实际重量].Value);
            // For example, a quantity of 3 and a looked-up price of 2.50 give a 商品总价 of 7.50. 折扣
            // is that total divided by the row's 实际重量.
            this.dgv_Main.Rows[iRowIndex].Cells[sDgvColName.商品单价].Value = dGoodsPrice;
            this.dgv_Main.Rows[iRowIndex].Cells[sDgvColName.商品总价].Value = CommonClass.Class_Other.CheckNull_Num(dGoodsQuantity * dGoodsPrice, 2);
            this.dgv_Main.Rows[iRowIndex].Cells[sDgvColName.折扣].Value = CommonClass.Class_Other.CheckNull_Num(dGoodsQuantity * dGoodsPrice / dRealWeight, 2);

            return true;
        }

        private string Check_指定行数量超过库存(int iCurrentRowIndex)
        {
            // An index past the last row, or a row marked 不计库存 = 1, skips the check and returns an
            // empty string.
            if (this.dgv_Main.RowCount <= iCurrentRowIndex)
            {
                return "";
            }
            if (Class_Convert.ObjTointNumber(this.dgv_Main.Rows[iCurrentRowIndex].Cells[sDgvColName.不计库存].Value) == 1)
            {
                return "";
            }
            // Goods, unit, batch and quantity come from the row and the warehouse comes from the
            // combo box. The stock ID is normalised to an integer string before the check.
            return DoInfo.Check_GoodsQuantityInfo_Return_exString(
                this.dgv_Main.Rows[iCurrentRowIndex].Cells[sDgvColName.商品ID].Value.ToString(),
                this.cb_仓库.SelectedValue.ToString(),
                this.dgv_Main.Rows[iCurrentRowIndex].Cells[sDgvColName.单位].Value.ToString(),
                Class_Convert.ObjTointNumber(this.dgv_Main.Rows[iCurrentRowIndex].Cells[sDgvColName.库存ID].Value).ToString(),
                this.dgv_Main.Rows[iCurrentRowIndex].Cells[sDgvColName.批次号].Value.ToString().Trim(),
                this.dgv_Main.Rows[iCurrentRowIndex].Cells[sDgvColName.数量].Value.ToString().Trim());
        }

        private bool SavePiaoZhang()
        {
            // A stored slip is re-read from storage. If it has disappeared or already reached
            // 销售出库, it is not saved again.
            if (this._oPiaoOut != null && this._oPiaoOut.销售票ID > 0)
            {
                o_Piao_Out o = Parameters.biz_Piao_Out.Query_oByID(this._oPiaoOut.销售票ID.ToString());
                if (o == null)
                {
                    return false;
                }
                if (o.票状态 == "销售出库")
                {
                    return false;
                }
            }

            decimal f单据总金额 = 0;
            decimal f单据总量 = 0;

            int iGoodsCount = 0;
            // The totals start at zero because the helper adds onto the values passed in.
            string strErr = sumJinECount_checkPiaoZhang(ref f单据总金额, ref f单据总量, ref iGoodsCount);
            if (strErr != "")
            {
                return false;
            }

            if (this._oPiaoOut == null)
            {
                this._oPiaoOut = new o_Piao_Out();
                this._oPiaoOut.时间 = DateTime.Now.Date;
                // a new slip takes the number the window shows (as the sales slip window does)
                this._oPiaoOut.票号 = this.txt_单号.Text;
            }
            // This blank is overwritten a few lines below by the remark box.
            this._oPiaoOut.备注 = "";
            this._oPiaoOut.业务员 = this.cb_业务员.Text;
            this._oPiaoOut.收款员 = Frame.global_Set.sNowOperatorName;
            // the slip is the chosen customer's (the audit looks the customer up by it)
            this._oPiaoOut.顾客ID = this._oCustomer == null ? 0 : this._oCustomer.顾客ID;
            this._oPiaoOut.品种数 = iGoodsCount;
            this._oPiaoOut.销售金额 = f单据总金额;
            // the second sum is the lines' cost (sDgvColName.实际重量 is the grid's 成本金额); 品种数 stays the line count
            this._oPiaoOut.成本金额 = f单据总量;
            this._oPiaoOut.利润 = f单据总金额 - f单据总量;
            // A saved, unpaid sales slip is in state 销售收款, the state the sales audit
            // (销售出库.Auditing_Trans_销售审核, run after the payment dialog) takes; a sale and a
            // return (lb_状态 "退货") are told apart by the payment dialog's type, not here.
            this._oPiaoOut.票状态 = "销售收款";
            this._oPiaoOut.销售方式 = "POS";
            this._oPiaoOut.备注 = this.txt_备注.Text;

            // A nonzero warehouse limit overrides the combo box and leaves 退入仓库ID as it was.
            // Without a limit, both warehouse fields take the combo's value.
            if (Frame.global_Set.LimitLibID != 0)
            {
                this._oPiaoOut.仓库ID = Frame.global_Set.LimitLibID;
            }
            else
            {
                this._oPiaoOut.仓库ID = Class_Convert.ObjTointNumber(this.cb_仓库.SelectedValue);
                this._oPiaoOut.退入仓库ID = Class_Convert.ObjTointNumber(this.cb_仓库.SelectedValue);
            }

            // the save takes "开始" for a slip not yet stored and "出单" for one already stored
            string strSavePiaoZhang = Save_PiaoZhang_销售出库(this._oPiaoOut, this._oPiaoOut.销售票ID > 0 ? "出单" : "开始");
            if (strSavePiaoZhang != "")
            {
                MessageBox.Show(strSavePiaoZhang);
                return false;
            }

            // After a successful save the window counts as editing, and the slip is re-read by its
            // 销售票ID so the window holds the stored values and number.
            this._WindowState = "修改";

            o_Piao_Out oPiaoOutTmp = Parameters.biz_Piao_Out.Query_oByID(this._oPiaoOut.销售票ID.ToString());
            if (oPiaoOutTmp != null)
            {
                this._oPiaoOut = oPiaoOutTmp;
            }

            this.txt_单号.Text = this._oPiaoOut.票号;

            return true;
        }

        private string sumJinECount_checkPiaoZhang(ref decimal sumOutJinE, ref decimal sumInJinE, ref int count)
        {
            string retStr = "";

            // Each row lacking a goods ID, name or quantity adds its 1-based number to the error
            // text and is left out of the count and sums. For example, bad rows 1 and 3 give
            // "1行\n3行\n".
            foreach (DataGridViewRow row in this.dgv_Main.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                if (getCellText(row.Cells[sDgvColName.商品ID]) == "")
                {
                    retStr = retStr + (row.Index + 1).ToString() + "行\n";
                    continue;
                }
                if (getCellText(row.Cells[sDgvColName.商品名称]) == "")
                {
                    retStr = retStr + (row.Index + 1).ToString() + "行\n";
                    continue;
                }
                if (getCellText(row.Cells[sDgvColName.数量]) == "")
                {
                    retStr = retStr + (row.Index + 1).ToString() + "行\n";
                    continue;
                }

                count = count + 1;
                sumOutJinE = sumOutJinE + Class_Convert.ObjTodecimalNumber(row.Cells[sDgvColName.商品总价].Value);
                sumInJinE = sumInJinE + Class_Convert.ObjTodecimalNumber(row.Cells[sDgvColName.实际重量].Value);
            }
            // When no row is valid, the grid is cleared and a fixed message is returned with no
            // dialog. This check comes before the bad-row listing, so an all-invalid grid is
            // cleared without listing its rows.
            if (count == 0)
            {
                ClearAllRow();
                return "没有入库货物";
            }
            // The bad rows are shown to the user, and the same text is returned so the caller sees
            // a non-empty result and stops.
            if (retStr != "")
            {
                MessageBox.Show("以下行有错误--->请修正后重读\n" +
                                                                        retStr +
                                                                         "--->赠品不算入统计\n");
            }
            return retStr;
        }
    }
}
