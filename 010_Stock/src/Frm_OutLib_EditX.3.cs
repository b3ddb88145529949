/*
 * Picks goods for the rows of the sales-outbound grid and checks the sheet before payment.
 * SelectGoods requires a customer and a filled previous row, then opens the goods-selection dialog
 * set up by the sales mode. On OK it replaces the current bound row or adds a new one through
 * mod_销售明细, then moves to the quantity cell and refreshes totals. isOk_收款前检查 runs its checks in a
 * fixed order (state, date, row completeness, the s callback, return and low-price tables,
 * below-cost confirmation) and stops at the first failure.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Frame;
using RightManage;
using Parameters;
using Common;
using Stock.OutLib;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using Finance;
using System.Linq;

namespace Stock
{   /// <summary>
/// 销售单 增加窗口
/// </summary>
    public partial class Frm_OutLib_EditX : Frame.FrmBaseSizeFrame
    {
        #region 功能
        /// <summary>
        /// 从 商品选择界面,选择了一个商品,带回来商品信息
        /// </summary>
        private void SelectGoods(string strCode,bool is需要新增行)
        {
            int int_当前行号 = 0,int_当前仓库ID = 0;

            // The dialog is filtered by the customer's ID, so no goods can be chosen until a
            // customer above zero is set.
            if (_o数据层.oCustomer == null || _o数据层.oCustomer.顾客ID < 1)
            {
                Msg.ShowError("请先选择：结算账户");
                txt_顾客IME.Focus();
                return;
            }
            if (dgv_Main.CurrentRow == null)
            {
                return;
            }
            int int_上一行号 = dgv_Main.CurrentRow.Index - 1;
            // Rows must be filled in order; on the first row the index is -1 and this check is
            // skipped.
            if (int_上一行号 >= 0 && System.Convert.ToInt32(dgv_Main.Rows[int_上一行号].Cells["商品ID"].Value) < 1)
            {
                Msg.ShowError("上一行还没有选择商品，请先完成上一行。");
                return;
            }
            dgv_Main.EndEdit();
            strCode = strCode.Trim();
            // The grid's placeholder new row has no data behind it, so choosing goods there must
            // add a row.
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                is需要新增行 = true;
            }
            Common.FrmD_SelectGoodsX F = new Common.FrmD_SelectGoodsX();
            F.set_批量添加(ref dgv_Main, _type_销售方式);
            // Lets the dialog add several goods at once by calling straight into mod_销售明细.
            F.do_de_销售批量添加 = new de_销售批量添加(mod_销售明细.do_新增一行商品_商品选择窗口批量加);
            F._IniCode = strCode;

            // Only 档口配货 passes a warehouse, and only when the combo's value is above zero; 档口散货
            // sets the customer but no warehouse.
            if (_type_销售方式 == "档口配货")
            {
                F.set_窗口功能类型(Common.enum_选择商品类型.销售出库);
                F.set_顾客ID(_o数据层.oCustomer.顾客ID);
                int_当前仓库ID = System.Convert.ToInt32(cb_仓库.SelectedValue);
                if (int_当前仓库ID > 0)
                {
                    F.set_仓库ID(int_当前仓库ID);
                }
            }
            if (_type_销售方式 == "档口散货")
            {
                F.set_窗口功能类型(Common.enum_选择商品类型.销售出库);
                F.set_顾客ID(_o数据层.oCustomer.顾客ID);
            }

            DialogResult result = F.ShowDialog();

            if (result != DialogResult.OK)
            {
                // On cancel, focus goes back to the code cell if it is shown, so typing can go on.
                DataGridViewCell cell_编码 = dgv_Main.CurrentRow.Cells["商家编码"];
                if (cell_编码.Visible)
                {
                    dgv_Main.CurrentCell = cell_编码;
                }
            }
            else
            {
                o_Goods r_Goods = F._oGoods;
                o_NowLib r_Lib = F._oNowLib;
                string str_商品编码 = r_Goods.商家编码;
                string str_错误 = "";
                Row_Data r_Data = (Row_Data)dgv_Main.CurrentRow.DataBoundItem;
                // A row with no bound item has no data yet, so it gets a new row instead of a
                // replacement.
                if (r_Data != null)
                {
                    str_错误 = mod_销售明细.do_替换一行商品(dgv_Main.CurrentRow.Index, r_Goods, r_Lib);
                }
                else
                {
                    str_错误 = mod_销售明细.do_新增一行商品_商品选择窗口(r_Goods, r_Lib, str_商品编码, is需要新增行, ref int_当前行号);
                }

                if (str_错误 != "")
                {
                    Msg.ShowError(str_错误);
                }
                else
                {
                    DataGridViewRow row = dgv_Main.CurrentRow;
                    // After an add, the current row can be the placeholder; step back to the row
                    // just filled, e.g. from index 3 to 2.
                    if (row.IsNewRow && row.Index > 0)
                    {
                        row = dgv_Main.Rows[row.Index - 1];
                    }
                    if (row.Cells["数量"].Visible)
                    {
                        dgv_Main.CurrentCell = row.Cells["数量"];
                    }
                }
            }
            // Runs after both OK and cancel, so editing resumes and totals are always recomputed.
            dgv_Main.BeginEdit(true);
            do_刷新合计();
        }


        /// <summary>
        /// 收款前检查：单据状态、日期、明细数据、界面检测、退货及低价销售
        /// </summary>
        private bool isOk_收款前检查()
        {
            // An audited sheet fails here at once, without any message.
            if (_state.State == Enum_State.已审核)
                return false;

            if (!isOk_日期(dtp_日期.Value))
                return false;

            string str = check_ZhangInfo();
            if (str != "")
            {
                Msg.ShowError(str);
                return false;
            }

            // s is an optional hook; any exception it throws is shown and fails the check.
            try { if (s != null) s(this, ""); }
            catch(Exception ERR) { Msg.ShowError(ERR.Message); return false; }
           
            
            // Any returned row blocks payment: the list is shown with no choice given.
            DataTable dt = check_低价销售_退货必须负数量();//低价销售检测和退货检测
            if (dt.Rows.Count > 0)
            {
                FrmD_整单提示 f = new FrmD_整单提示();
                f._dt = dt;
                f._str_提示 = "以下商品为:退货但 数量或金额不对，该" + _o数据层.oPiao.票号 + "将不能使用。";
                f._is_询问 = false;
                f.ShowDialog();
                return false;
            }

            // Sales below cost only ask; the check fails just when the user picks Cancel.
            DataTable dt2 = check_有低价销售权_检查是否低于进价();
            if (dt2.Rows.Count > 0)
            {
                FrmD_整单提示 f = new FrmD_整单提示();
                f._dt = dt2;
                f._str_提示 = "以下商品的销售价已经低于进价了，该" + _o数据层.oPiao.票号 + "将会产生毛亏损?";
                f._is_询问 = true;
                if (f.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }
            
            return true;
        }
        /// <summary>
        /// 判断明细数据是否有问题：每行的商品、数量、单价不能为空
        /// </summary>
        /// <returns>str==""则表示数据没有问题</returns>
        private string check_ZhangInfo()
        {
            if (dgv_Main.Rows.Count <= 0)
                return "您并没有选择任何商品。";

            int iErr_不完整行 = 0;
            int i有效行 = 0;
            // The placeholder row is skipped; a row whose 商品ID is empty or "0", or whose quantity
            // or price is empty, counts as incomplete. With three rows, one lacking a price, the
            // counts are 2 valid and 1 incomplete, so the incomplete-row message is returned.
            foreach (System.Windows.Forms.DataGridViewRow r in dgv_Main.Rows)
            {
                if (r.IsNewRow) continue;

                if (Convert.ToString(r.Cells["商品ID"].Value) == ""
                    || Convert.ToString(r.Cells["商品ID"].Value) == "0"
                    || Convert.ToString(r.Cells["数量"].Value) == ""
                    || Convert.ToString(r.Cells["卖价"].Value) == "")
                {
                    iErr_不完整行++;
                    continue;
                }
                i有效行++;
            }

            // A grid holding only incomplete rows gets the "no goods" message, not the
            // incomplete-row one.
            if (i有效行 <= 0)
                return "您并没有选择任何商品。";

            if (iErr_不完整行 > 0)
                return "商品明细中有商品、数量或单价为空的行，请检查。";

            return "";
        }
        
        #endregion
    }

}
