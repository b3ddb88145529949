/*
 * Builds one line of a batch-added goods document in a DataGridView, with one method each for
 * sales, stock transfer and purchase orders. Each method skips a null goods object, appends a row,
 * then fills named cells from the goods record and, where stock matters, from the stock-lot
 * record. The category name is fetched by category code, and only when the grid has that column.
 * The sales method hands the whole job to the do_de_销售批量添加 delegate when one is assigned. Each
 * method expects the grid's trailing new-record row to exist.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevComponents.DotNetBar;
using Parameters;
using Frame;

namespace Common
{
    public partial class FrmD_批量添加商品 : FrmBaseDialog
    {
        /// <summary>
        ///  添加新记录
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void Add_NewRow_销售(ref DataGridView dgv_Main, o_Goods oGoods, o_NowLib oNowLib, decimal deci_卖价, decimal deci_数量,
            bool is_赠品销售)
        {
            int n_新进 = 0;
            if (oGoods == null)
            {
                return;
            }
            // When a handler is attached, it builds the line itself and no row is added here; the
            // empty string and the n_新进 counter it receives are not used afterwards.
            if (do_de_销售批量添加 != null)
            {
                do_de_销售批量添加(oGoods, oNowLib, deci_数量, deci_卖价, "", ref n_新进);
                return;
            }

            dgv_Main.Rows.Add();
            // Rows.Add inserts above the grid's trailing new-record row, so the added row sits at
            // RowCount - 2. Without that trailing row, this index picks the row before the new
            // one.
            DataGridViewRow Row = dgv_Main.Rows[dgv_Main.RowCount - 2];

            #region
            if (dgv_Main.Columns.Contains("列_分类"))
            {
                // Only the category column is optional. Every other column named below must exist,
                // or the cell lookup by name throws.
                o_GoodsType oGoodsType = biz_GoodsType.Query_oByCond("分类编号 = '" + oGoods.分类编号 + "'");
                if (oGoodsType != null)
                {
                    Row.Cells["列_分类"].Value = oGoodsType.名称;
                }
            }
            Row.Cells["列_商品内码"].Value = oGoods.商品ID;
            // Both the item-number and vendor-number cells take 商家编码.
            Row.Cells["列_货号"].Value = oGoods.商家编码;
            Row.Cells["列_条码"].Value = oGoods.条码;
            Row.Cells["列_厂家货号"].Value = oGoods.商家编码;
            Row.Cells["列_品名"].Value = oGoods.品名;
            Row.Cells["列_属性"].Value = oGoods.规格;
            Row.Cells["列_单位"].Value = oGoods.单位;
            Row.Cells["列_商品备注"].Value = oGoods.商品备注;
            Row.Cells["列_会员温度"].Value = oGoods.积分金额;
            Row.Cells["列_零售价"].Value = oGoods.零售价;
            Row.Cells["列_简单包装"].Value = oGoods.副单位;
            Row.Cells["列_最新进价"].Value = oGoods.默认进价;
            // Discount is the sale price over the retail price, so 8 over 10 gives 0.8. A zero
            // retail price yields 1, which avoids a division by zero.
            Row.Cells["列_折扣"].Value = oGoods.零售价 == 0 ? 1m : deci_卖价 / oGoods.零售价;
            Row.Cells["列_卖价"].Value = deci_卖价;
            Row.Cells["列_数量"].Value = deci_数量;
            Row.Cells["列_销售金额"].Value = deci_卖价 * deci_数量;

            // Only goods with stock tracking read oNowLib. Untracked goods (不计算库存 == 1) get blank
            // or zero supplier, cost and location, and never touch oNowLib.
            if (oGoods.不计算库存 != 1)
            {
                // Cost is the lot's purchase price times quantity; for example, 5 × 3 = 15.
                Row.Cells["列_成本金额"].Value = oNowLib.进价 * deci_数量;
                Row.Cells["列_供应商"].Value = oNowLib.供应商ID;
                Row.Cells["列_进价"].Value = oNowLib.进价;
                Row.Cells["列_库位"].Value = oNowLib.仓库ID;
                Row.Cells["列_库存"].Value = oNowLib.数量;
                // DateTime.MinValue marks a lot without an expiry date, so the cell stays empty.
                if (dgv_Main.Columns.Contains("列_有效期") && oNowLib.有效期 != DateTime.MinValue)
                {
                    Row.Cells["列_有效期"].Value = oNowLib.有效期;
                }
                o_Lib oLib = biz_Lib.Query_oByID(oNowLib.仓库ID.ToString());
                if (oLib != null)
                {
                    Row.Cells["列_库位名称"].Value = oLib.仓库名称;
                }
            }
            else
            {
                Row.Cells["列_供应商"].Value = "";
                Row.Cells["列_进价"].Value = 0;
                Row.Cells["列_库位"].Value = 0;
                Row.Cells["列_成本金额"].Value = 0;
            }

            // A gift line zeroes the price, the amount and the discount after they have been
            // computed, but it keeps the cost figures set above.
            if (is_赠品销售)
            {
                Row.Cells["列_赠品"].Value = 1;
                Row.Cells["列_卖价"].Value = 0;
                Row.Cells["列_销售金额"].Value = 0;
                Row.Cells["列_折扣"].Value = 0;
            }
            #endregion
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void Add_NewRow_调库(ref DataGridView dgv_Main, o_Goods oGoods, o_NowLib oNowLib, decimal deci_数量)
        {
            if (oGoods == null)
            {
                return;
            }
            // Untracked goods cannot be transferred, so the user is told and no row is added.
            if (oGoods.不计算库存 == 1)
            {
                MessageBox.Show("该商品不参与库存管理，不能调库！");
                return;
            }

            dgv_Main.Rows.Add();
            DataGridViewRow Row = dgv_Main.Rows[dgv_Main.RowCount - 2];
            #region
            if (dgv_Main.Columns.Contains("列_分类"))
            {
                o_GoodsType oGoodsType = biz_GoodsType.Query_oByCond("分类编号 = '" + oGoods.分类编号 + "'");
                if (oGoodsType != null)
                {
                    Row.Cells["列_分类"].Value = oGoodsType.名称;
                }
            }
            Row.Cells["列_商品内码"].Value = oGoods.商品ID;
            Row.Cells["列_货号"].Value = oGoods.商家编码;
            Row.Cells["列_条码"].Value = oGoods.条码;
            Row.Cells["列_厂家货号"].Value = oGoods.商家编码;
            Row.Cells["列_品名"].Value = oGoods.品名;
            Row.Cells["列_会员温度"].Value = oGoods.积分金额;
            Row.Cells["列_属性"].Value = oGoods.规格;
            Row.Cells["列_单位"].Value = oGoods.单位;
            Row.Cells["列_进价"].Value = oNowLib.进价;
            Row.Cells["列_数量"].Value = deci_数量;
            // The transfer amount is valued at the lot's purchase price, not at any sale price.
            Row.Cells["列_金额"].Value = oNowLib.进价 * deci_数量;
            Row.Cells["列_供应商"].Value = oNowLib.供应商ID;
            Row.Cells["列_库位"].Value = oNowLib.仓库ID;
            Row.Cells["列_库存"].Value = oNowLib.数量;
            #endregion
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void Add_NewRow_采购订单(ref DataGridView dgv_Main, o_Goods oGoods, decimal deci_进价, decimal deci_数量)
        {
            #region
            if (oGoods == null)
            {
                return;
            }

            dgv_Main.Rows.Add();
            DataGridViewRow Row = dgv_Main.Rows[dgv_Main.RowCount - 2];
            if (dgv_Main.Columns.Contains("列_分类"))
            {
                o_GoodsType oGoodsType = biz_GoodsType.Query_oByCond("分类编号 = '" + oGoods.分类编号 + "'");
                if (oGoodsType != null)
                {
                    Row.Cells["列_分类"].Value = oGoodsType.名称;
                }
            }
            Row.Cells["列_商品备注"].Value = oGoods.商品备注;
            Row.Cells["列_属性"].Value = oGoods.规格;
            Row.Cells["列_会员温度"].Value = oGoods.积分金额;
            Row.Cells["列_商品内码"].Value = oGoods.商品ID;
            Row.Cells["列_货号"].Value = oGoods.商家编码;
            Row.Cells["列_条码"].Value = oGoods.条码;
            Row.Cells["列_厂家货号"].Value = oGoods.商家编码;
            Row.Cells["列_品名"].Value = oGoods.品名;
            Row.Cells["列_单位"].Value = oGoods.单位;
            // The purchase price and quantity come from the caller, and no stock lot is consulted.
            // For example, a price of 4 and a quantity of 10 give an amount of 40.
            Row.Cells["列_进价"].Value = deci_进价;
            Row.Cells["列_数量"].Value = deci_数量;
            Row.Cells["列_金额"].Value = deci_进价 * deci_数量;
            #endregion
        }
    }
}
