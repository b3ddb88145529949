using System;
using System.Data;
using System.Linq;
using Parameters;
using Frame;


/*
 * 数据验证类：
 *      
 */

namespace Common
{
    public static class CheckData
    {
        /// <summary>
        ///  获取：带库存信息的单品明细
        /// </summary>
        /// <returns></returns>
        public static DataTable Get_当前商品库存()
        {
            db_Goods hecom = new db_Goods();
            // A null data set is passed on as null, so callers must check for it before reading
            // rows.
            DataSet ds_检查库存 = (DataSet)hecom.Select_带库存信息的单品明细();
            if (ds_检查库存 == null)
            {
                return null;
            }

            // Each row holds the goods ID, stock quantity, total price, and maximum and minimum
            // unit price; only the first table is used.
            DataTable dt_检查库存 = ds_检查库存.Tables[0];   // 一条数据：商品ID、库存数量、总价、最大单价、最小单价

            return dt_检查库存;
        }

        #region ================ 每次进销后验证：库存 =================
        /// <summary>
        /// 验证：当前商品表 与 商品库存 之间是否满足数据关系
        /// </summary>
        /// <param name="str_商品ID">商品ID</param>
        /// <param name="deci_库存数量">商品的当前数量：当前商品表 的记录</param>
        /// <param name="deci_库存金额">商品的当前金额：当前商品表 的记录</param>
        /// <param name="deci_统计数量">来自：商品进销表 的 统计</param>
        /// <param name="deci_统计金额">来自：商品进销表 的 统计</param>
        /// <returns></returns>
        public static Boolean Check_库存与统计库存(String str_商品ID, decimal deci_库存数量, decimal deci_库存金额
                         , ref decimal deci_统计数量, ref decimal deci_统计金额)
        {
            // Both ref outputs are reset first so the caller always gets defined totals, even when
            // the query returns nothing or the costing mode skips the amount.
            deci_统计数量 = 0;
            deci_统计金额 = 0;

            db_Goods hecom = new db_Goods();
            DataSet ds_检查库存 = (DataSet)hecom.Select_单品进销(str_商品ID);
            // When the query returns no data set, the summed quantity stays 0, so the check passes
            // only if the stored quantity is also 0.
            if (ds_检查库存 != null)
            {
                DataTable dt_检查库存 = ds_检查库存.Tables[0];   // 一条数据：数量、总价、最大单价、最小单价
                // Only column 0 (quantity) is read here; the amount is read from column 2 further
                // down, and only under per-batch (个别计价法) costing.
                deci_统计数量 = Frame.DataType.decimal_from_obj(dt_检查库存.Rows[0][0]);
            }

            // Under average costing (平均价格或先进先出法) only the quantity is compared; the stored amount is not
            // checked and deci_统计金额 stays 0.
            if (Frame.global_Set.str_成本核算 == Type_成本核算.平均价格或先进先出法.ToString())   // 每次进销都计算成本
                return deci_统计数量 == deci_库存数量;

            if (Frame.global_Set.str_成本核算 == Type_成本核算.个别计价法.ToString())
            {
                if (ds_检查库存 != null)
                    deci_统计金额 = Frame.DataType.decimal_from_obj(ds_检查库存.Tables[0].Rows[0][2]);

                decimal sum = Math.Abs(deci_统计金额 - deci_库存金额);
                if (deci_统计数量 != deci_库存数量)
                    return false;
                // The amount may differ by up to the configured tolerance; for example a stored
                // 100.00 against a summed 100.03 passes when the tolerance is 0.05, but the
                // quantity must match exactly.
                if (sum > Frame.IniSetting.LoadGlobalSet("Frame_ServerSetting", "db_NoteInpourCollateMax", 0m))
                    return false;
            }

            // Any costing mode other than the two above returns true
            // without comparing anything.
            return true;
        }
        #endregion

        #region ================ 每次供应商交易后验证：应付 =================

        /// <summary>
        /// 获取：所有供应商的ID
        /// </summary>
        /// <returns></returns>
        public static DataTable Get_所有供应商()
        {
            db_Supplier hecom = new db_Supplier();
            // Every supplier row: the caller reads its ID and balances.
            DataSet ds_供应商 = (DataSet)hecom.SelectByCond("1=1");
            if (ds_供应商 == null)
            {
                return null;
            }

            DataTable dt_供应商 = ds_供应商.Tables[0];   // 一条数据：供应商ID

            return dt_供应商;
        }

        /// <summary>
        /// 验证：当前应付额 与 商品交易记录 之间是否满足数据关系
        /// </summary>
        /// <param name="str_供应商ID">供应商ID</param>
        /// <param name="deci_应付额">供应商的当前应付额</param>
        /// <param name="deci_期初应付额">供应商的期初应付额</param>
        /// <param name="deci_统计金额">来自：应收应付表 的 统计；</param>
        /// <returns></returns>
        public static Boolean Check_应付_By付款记录(String str_供应商ID, decimal deci_应付额, decimal deci_期初应付额, ref decimal deci_统计金额)
        {
            // 统计：付款记录 之和
            db_YingSF_rec hecom = new db_YingSF_rec();
            deci_统计金额 = hecom.Select_供应商应付额(str_供应商ID);

            // The opening payable is added before comparing, so deci_统计金额 returned to the caller
            // already includes it.
            deci_统计金额 += deci_期初应付额;
            if (deci_统计金额 != deci_应付额)
                return false;

            return true;
        }

        /// <summary>
        /// 验证：当前应付额 与 商品交易记录 之间是否满足数据关系
        /// </summary>
        /// <param name="str_供应商ID">供应商ID</param>
        /// <param name="deci_应付额">供应商的当前应付额</param>
        /// <param name="deci_期初欠款额">供应商的期初欠款额</param>
        /// <param name="deci_统计金额">来自：商品进销表 的 统计；</param>
        /// <returns></returns>
        public static Boolean Check_应付_By票(String str_供应商ID, decimal deci_应付额, decimal deci_期初欠款额, ref decimal deci_统计金额)
        {
            db_YingSF_rec hecom = new db_YingSF_rec();
            deci_统计金额 = hecom.Select_供应商应付额2(str_供应商ID);

            // The result is the invoice-based total plus the opening debt, compared exactly with
            // no tolerance.
            deci_统计金额 += deci_期初欠款额;
            if (deci_统计金额 != deci_应付额)
                return false;

            return true;
        }

        /// <summary>
        /// 验证：当前预付额 与 商品交易记录 之间是否满足数据关系
        /// </summary>
        /// <param name="str_供应商ID">供应商ID</param>
        /// <param name="deci_预付款">供应商的当前预付款</param>
        /// <param name="deci_期初预付额">供应商的期初预付额</param>
        /// <param name="deci_统计金额">来自：收款记录表 的 统计；</param>
        /// <returns></returns>
        public static Boolean Check_预付(String str_供应商ID, decimal deci_预付款, decimal deci_期初预付额, ref decimal deci_统计金额)
        {
            // 统计：付款记录 之和
            db_YingSF_rec hecom = new db_YingSF_rec();

            deci_统计金额 = hecom.Select_预付款(str_供应商ID);
            // Prepayments are compared without the opening balance: the summed records must equal
            // the current prepayment minus the opening prepayment. For example, with a current 500
            // and an opening 200 the records must sum to 300.
            if (deci_统计金额 != (deci_预付款 - deci_期初预付额))      // 取出的存进去的
                return false;

            return true;
        }
        #endregion

        #region ================ 每次顾客交易后验证：应收 =================
        /// <summary>
        /// 获取：全部顾客的ID
        /// </summary>
        /// <returns></returns>
        public static DataTable Get_全部顾客()
        {
            db_Customer hecom = new db_Customer();
            DataSet ds_供应商 = (DataSet)hecom.SelectByCond("1=1");
            if (ds_供应商 == null)
            {
                return null;
            }

            DataTable dt_供应商 = ds_供应商.Tables[0];   // 一条数据：顾客ID

            return dt_供应商;
        }

        /// <summary>
        /// 验证：当前应收额 与 商品交易记录 之间是否满足数据关系
        /// </summary>
        /// <param name="str_顾客ID">顾客ID</param>
        /// <param name="deci_顾客应收">顾客的当前应收额</param>
        /// <param name="deci_期初应收额">顾客的期初应收额</param>
        /// <param name="deci_统计金额">来自：应收应付表 的 统计；</param>
        /// <returns></returns>
        public static Boolean Check_应收_By收款记录(String str_顾客ID, decimal deci_顾客应收, decimal deci_期初应收额, ref decimal deci_统计金额)
        {
            // 统计：收款记录 之和
            db_YingSF_rec hecom = new db_YingSF_rec();
            deci_统计金额 = hecom.Select_顾客应收额(str_顾客ID);

            // The opening receivable is added in, so the returned total is directly comparable
            // with the stored receivable.
            deci_统计金额 += deci_期初应收额;
            if (deci_统计金额 != deci_顾客应收)
                return false;

            return true;
        }

        /// <summary>
        /// 验证：当前应收额 与 商品交易记录 之间是否满足数据关系
        /// </summary>
        /// <param name="str_顾客ID">顾客ID</param>
        /// <param name="deci_顾客应收">顾客的当前应收额</param>
        /// <param name="deci_期初欠款额">顾客的期初欠款额</param>
        /// <param name="deci_统计金额">来自：商品进销表 的 统计；</param>
        /// <returns></returns>
        public static Boolean Check_应收_By票(String str_顾客ID, decimal deci_顾客应收, decimal deci_期初欠款额, ref decimal deci_统计金额)
        {
            db_YingSF_rec hecom = new db_YingSF_rec();
            deci_统计金额 = hecom.Select_顾客应收额2(str_顾客ID);

            deci_统计金额 += deci_期初欠款额;
            if (deci_统计金额 != deci_顾客应收)
                return false;

            return true;
        }

        /// <summary>
        /// 验证：当前预收额 与 商品交易记录 之间是否满足数据关系
        /// </summary>
        /// <param name="str_顾客ID">顾客ID</param>
        /// <param name="deci_预收款">顾客的当前预收款</param>
        /// <param name="deci_期初预收款">顾客的期初预收款</param>
        /// <param name="deci_统计金额">来自：收款记录表 的 统计；</param>
        /// <returns></returns>
        public static Boolean Check_预收(String str_顾客ID, decimal deci_预收款, decimal deci_期初预收款, ref decimal deci_统计金额)
        {
            // 统计：收款记录 之和
            db_YingSF_rec hecom = new db_YingSF_rec();

            deci_统计金额 = hecom.Select_预收款(str_顾客ID);
            // This follows the same rule as the supplier prepayment: the records must account only
            // for the change since the opening balance.
            if (deci_统计金额 != (deci_预收款 - deci_期初预收款))      // 取出的存进去的
                return false;

            return true;
        }
        #endregion 

        #region ============= 商品序列号检查 ============
        public static DataTable Get_全部启用了序列号管理且有库存的商品()
        {
            db_Goods hecom = new db_Goods();
            DataSet ds = (DataSet)hecom.Select_全部启用了序列号管理且有库存的商品();
            if (ds == null)
            {
                return null;
            }

            DataTable dt = ds.Tables[0];   // 一条数据：商品ID

            return dt;
        }

        /// <summary>
        /// 检查：商品的序列号数 与 商品的实际库存数 是否一致
        /// </summary>
        /// <param name="str_商品ID">商品ID</param>
        /// <param name="dec_库存数量">商品的实际库存数</param>
        /// <param name="dec_序列号数">商品的序列号数</param>
        /// <returns></returns>
        public static Boolean Check_商品序列号数(String str_商品ID, decimal dec_库存数量, ref decimal dec_序列号数)
        {
            db_NowLib_serial hecom = new db_NowLib_serial();
            dec_序列号数 = hecom.Select_商品序列号数(str_商品ID);
            // The serial-number count must equal the stock quantity exactly; a fractional stock
            // quantity can never match.
            if (dec_序列号数 == dec_库存数量)
            {   // 序列号数 与 库存数 一致
                return true;
            }
            return false;
        }
        #endregion
        #region =============== 票据检查 =============
        /// <summary>
        /// 检查票据：Check_票据()
        /// </summary>
        /// <param name="i">检查项：1 -- 采购票的空票
        ///                  2 -- 新商品入库草稿的空票
        ///                  3 -- 采购票的金额错误
        ///                  4 -- 销售票的空票
        ///                  5 -- 销售票的金额错误
        ///                  6 -- 调拨票的空票
        ///                  7 -- 变更票的空票
        ///                  8 -- 采购订单的空票
        ///                  9 -- 销售订单的空票
        /// </param>
        /// <param name="Array_错误">各类票据的错误数</param>
        /// <returns>本项检查出的票据数</returns>
        public static int Check_票据(int i, ref int[] Array_错误)
        {
            // This stays 0 for item 0 and for any number outside 1 to 9, and in those cases
            // Array_错误 is left untouched.
            int row_count = 0;

            switch (i)
            {
                case 0:
                    row_count = 0;
                    break;
                case 1:     // 采购票：空票
                    row_count = new db_Piao_In().Select_空票_采购票();
                    // The first item of each document type assigns its slot and the later items of
                    // that type add to it, so items must run in ascending order; otherwise an
                    // earlier total is overwritten or counts from a previous run accumulate.
                    Array_错误[0] = row_count;
                    break;
                case 2:     // 新商品入库草稿：空票
                    row_count = new db_Piao_In().Select_空票_采购票_新商品入库草稿();
                    // Drafts of new-goods receipts are counted in the purchase slot 0 together
                    // with the purchase documents.
                    Array_错误[0] += row_count;
                    break;
                case 3:     // 采购票：金额错误
                    row_count = new db_Piao_In().Select_票金额错误();
                    Array_错误[0] += row_count;
                    break;
                case 4:     // 销售票：空票
                    row_count = new db_Piao_Out().Select_空票();
                    // Slot 1 holds the sales document errors: empty documents plus documents with
                    // wrong amounts.
                    Array_错误[1] = row_count;
                    break;
                case 5:     // 销售票：金额错误
                    row_count = new db_Piao_Out().Select_票金额错误();
                    Array_错误[1] += row_count;
                    break;
                case 6:     // 调拨票：空票
                    row_count = new db_Piao_To().Select_空票();
                    // Slots 2 to 5 each hold a single item, so Array_错误 needs at least six
                    // elements.
                    Array_错误[2] = row_count;
                    break;
                case 7:     // 变更票：空票
                    row_count = new db_Piao_Change().Select_空票();
                    Array_错误[3] = row_count;
                    break;
                case 8:     // 采购订单：空票
                    row_count = new db_Piao_In_Order().Select_空票();
                    Array_错误[4] = row_count;
                    break;
                case 9:     // 销售订单：空票
                    row_count = new db_Piao_Out_Order().Select_空票();
                    Array_错误[5] = row_count;
                    break;
                default:
                    break;
            }
            return row_count;
        }
        #endregion

    }
}
