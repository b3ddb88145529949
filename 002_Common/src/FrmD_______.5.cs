/*
 * Adds goods rows to the dialog's grids and checks a sale price before it is accepted. For a sales
 * order, one grid row is filled with the goods' data, its discount, its amount and its current
 * stock, which are looked up through the biz_ query classes. For a processing template, a goods
 * row is added as a raw material only if that goods ID is not already in the grid. The price check
 * runs only for sales outbound that is not a gift sale. It reads the unit price text box and runs
 * two permission checks in order, stopping at the first one that refuses.
 */
using System;
using System.Windows.Forms;
using Parameters;
using Frame;
using System.Runtime.CompilerServices;

namespace Common
{
    public partial class FrmD_批量添加商品 : FrmBaseDialog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Add_NewRow_销售订单(ref DataGridView dgv_Main, o_Goods oGoods, o_NowLib oNowLib, decimal deci_卖价, decimal deci_数量)
        {
            // A null goods object adds nothing to the grid.
            if ((oGoods == null))
            {
                return;
            }
            dgv_Main.Rows.Add();
            // Takes the second-to-last row. When the grid keeps its trailing new-row placeholder,
            // this is the row that was just added.
            DataGridViewRow Row = dgv_Main.Rows[dgv_Main.RowCount - 2];
            // The category-name column is optional, so it is filled only on grids that have it.
            if (dgv_Main.Columns.Contains("str_户型"))
            {
                // Single quotes in the category code are doubled so the value stays one SQL string
                // literal. A null code becomes an empty string.
                o_GoodsType oGoodsType = biz_GoodsType.Query_oByCond("分类编号 = '" + (oGoods.分类编号 ?? "").Replace("'", "''") + "'");
                if ((oGoodsType != null))
                {
                    Row.Cells["str_户型"].Value = oGoodsType.名称;
                }
            }
            Row.Cells["str_品牌"].Value = oGoods.品牌;
            Row.Cells["clm_型号_S"].Value = oGoods.规格;
            Row.Cells["clm_单位"].Value = oGoods.单位;
            Row.Cells["clm_序号_S"].Value = oGoods.商品ID;
            Row.Cells["str_位置"].Value = oGoods.商品备注;
            Row.Cells["clm_名称_S"].Value = oGoods.品名;
            Row.Cells["clm_颜色_S"].Value = oGoods.规格;
            Row.Cells["str_编号"].Value = oGoods.商家编码;
            Row.Cells["str_供应商"].Value = "";
            // The discount is the sale price divided by the retail price, for example 80 / 100 =
            // 0.8. A retail price of zero gives 1, which avoids dividing by zero.
            Row.Cells["clm_折扣"].Value = (oGoods.零售价 == 0) ? 1m : deci_卖价 / oGoods.零售价;
            Row.Cells["clm_出库价"].Value = oGoods.零售价.ToString("0.00");
            Row.Cells["clm_进价"].Value = oGoods.默认进价.ToString("0.00");
            Row.Cells["clm_最近进价"].Value = oGoods.默认进价.ToString("0.00");
            Row.Cells["clm_卖价"].Value = deci_卖价;
            Row.Cells["clm_数量"].Value = deci_数量;
            // The amount is the price times the quantity, for example 80 × 3 = 240.
            Row.Cells["clm_金额"].Value = deci_卖价 * deci_数量;
            // Stock is summed by goods ID through a condition fragment that starts with " and ".
            decimal deci_库存 = biz_NowLib.QueryShuLiang_ByCond(" and int_GoodsId=" + oGoods.商品ID.ToString());
            Row.Cells["clm_库存"].Value = deci_库存;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Add_NewRow_加工模板(ref DataGridView dgv_Main, o_Goods oGoods, o_NowLib oNowLib, decimal deci_原料数量)
        {
            int lastRowIndex;
            if ((oGoods == null))
            {
                return;
            }
            // Returns true when the goods is not yet present. A duplicate shows a message and adds
            // no row.
            if (Check_检查是否存在商品(dgv_Main, oGoods, "原料"))
            {
                lastRowIndex = dgv_Main.Rows.Add();
                DataGridViewRow row = dgv_Main.Rows[lastRowIndex];
                Add_新行(row, oGoods, "原料", oNowLib, deci_原料数量);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Check_检查是否存在商品(DataGridView dgv, o_Goods oGoods, string str_原料或产品)
        {
            bool bool_return = true;
            foreach (DataGridViewRow Row in dgv.Rows)
            {
                // The cell text is compared with the goods ID text. The first match ends the scan.
                if (Row.Cells["clm_ID" + str_原料或产品].Value.ToString()
                            == oGoods.商品ID.ToString())
                {
                    MessageBox.Show(oGoods.品名 + "已重复!");
                    bool_return = false;
                    break;
                }
            }
            return bool_return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Add_新行(DataGridViewRow row, o_Goods oGoods, string str_原料或产品, o_NowLib oNowLib, decimal deci_原料数量)
        {
            row.Cells["clm_ID" + str_原料或产品].Value = oGoods.商品ID;
            row.Cells["clm_名称" + str_原料或产品].Value = oGoods.品名;
            row.Cells["clm_型号" + str_原料或产品].Value = oGoods.规格;
            row.Cells["clm_颜色" + str_原料或产品].Value = oGoods.规格;
            // Only raw-material rows get a warehouse, a bm value and a quantity. Product rows get
            // just the shared descriptive cells.
            if ((str_原料或产品 == "原料"))
            {
                int int_库Id = 0;
                string bmid = "";
                if ((oNowLib != null))
                {
                    int_库Id = oNowLib.仓库ID;
                    o_Lib lib = biz_Lib.Query_oByID(oNowLib.仓库ID.ToString());
                    if ((lib != null))
                    {
                        bmid = lib.备注;
                    }
                }
                else
                {
                    // With no stock record given, the first warehouse returned by QueryAll is
                    // used.
                    os_Lib sLib = biz_Lib.QueryAll();
                    if ((sLib != null))
                    {
                        o_Lib lib = sLib.objs[0];
                        int_库Id = lib.仓库ID;
                        bmid = lib.备注;
                    }
                }
                row.Cells["clm_库存原料"].Value = int_库Id;
                row.Cells["clm_bm_原料"].Value = bmid;
                row.Cells["clm_数量原料"].Value = deci_原料数量;
            }
            row.Cells["clm_编号" + str_原料或产品].Value = oGoods.商家编码;
            row.Cells["str_备注" + str_原料或产品].Value = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool check_销售_检查价格()
        {
            decimal decValue_单价;
            // Other operation types and gift sales skip price checking entirely.
            if ((_strType != en_操作类型.销售出库))
            {
                return true;
            }
            if (rb_赠品销售.Checked)
            {
                return true;
            }
            if ((_oGoods == null))
            {
                MessageBox.Show("请先选定商品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            decValue_单价 = decimal.Parse(txt_单价_出库.Text);
            // With no stock record the purchase price counts as 0. A non-negative sale price then
            // never triggers the below-cost check.
            decimal decValue_进价 = ((_oNowLib != null)
                    ? _oNowLib.进价
                    : 0);
            // The zero-price check runs first. The below-cost check runs only if the price passes
            // it.
            if ((check_修改销售价权(decValue_进价, decValue_单价) == false))
            {
                return false;
            }
            else if ((this.check_低于进价销售权(decValue_进价, decValue_单价) == false))
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool check_修改销售价权(decimal Price_进价, decimal Price_销售价)
        {
            if (_strType == en_操作类型.销售出库)
            {
                // A zero price is always refused. Without the permission it asks for password
                // authorisation. With the permission it asks for a price and selects the price box
                // for re-entry.
                if ((Price_销售价 == 0) && (this._IsHave_修改销售价权 == false))
                {
                    MessageBox.Show("请密码授权！");
                    return false;
                }
                if ((Price_销售价 == 0) && this._IsHave_修改销售价权)
                {
                    MessageBox.Show("请输入价格.");
                    this.txt_单价_出库.SelectAll();
                    this.txt_单价_出库.Focus();
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool check_低于进价销售权(decimal Price_进价, decimal Price_销售价)
        {
            // For example, with a purchase price of 50 and a sale price of 40: without the right
            // the sale is refused. With the right the user must confirm, and the default button is
            // No.
            if ((_strType == en_操作类型.销售出库) && (Price_销售价 < Price_进价))
            {
                if ((_IsHave_低于进价销售权 == false))
                {
                    MessageBox.Show("销售价低于进价，无权销售！");
                    return false;
                }
                if (MessageBox.Show("销售价低于进价，是否继续？", "", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
