/*
 * Keeps product stock costs up to date: it works out average unit cost from a product's total
 * stock amount and on-hand quantity, applies amount changes and manual price adjustments, and
 * switches costing methods by merging duplicate stock batch rows and rewriting stored prices. The
 * methods signal success with an empty string. Adjust_CostPrice returns failure messages, while
 * the conversion methods throw instead. Only Adjust_CostPrice wraps its writes in a transaction,
 * so elsewhere an earlier write stays in place when a later step fails. Both batch conversions go
 * through Deal_批次合并, which merges only runs of adjacent matching rows.
 */
using System;
using Frame.Database;
using Frame;

namespace Parameters.ShangPin
{
    /// <summary>
    /// 成本核算相关的功能函数
    /// </summary>
    public static class 成本核算
    {

        /// <summary>
        /// 获取商品的平均成本价，当库存数量为0时，取成本价
        /// </summary>
        /// <param name="str_商品ID"></param>
        /// <returns></returns>
        public static decimal Get_平均成本价(string str_商品ID)
        {
            o_Goods oGoods = biz_Goods.Query_oByID(str_商品ID);
            // A missing product also yields 0, so callers cannot tell it apart from a zero cost.
            if (oGoods == null) return 0;

            decimal totalNumber = new db_NowLib().SelectByID_库存数量(str_商品ID);
            decimal deci_平均成本 = 0;
            // Example: a total amount of 120 over 30 units gives 4. At zero quantity, the purchase
            // price of the stock row returned for this product ID is used instead, and 0 is
            // returned if there is none.
            if (totalNumber != 0)
            {
                deci_平均成本 = oGoods.库存总金额 / totalNumber;
            }
            else
            {
                o_NowLib oLib = (o_NowLib)biz_NowLib.Query_oByCond(" where " + base_Sql.Equa("商品ID", str_商品ID));
                if (oLib != null)
                {
                    deci_平均成本 = oLib.进价;
                }

            }


            return deci_平均成本;
        }


        /// <summary>
        /// 根据数量、总金额计算出平均成本,并更新到商品库
        /// </summary>
        /// <param name="str_商品Id"></param>
        /// <param name="deci_增减金额"></param>
        /// <returns>错误信息</returns>
        public static string ComputeAndRefresh_成本核算(string str_商品Id, decimal deci_增减金额)
        {
            o_Goods oGoods = biz_Goods.Query_oByID(str_商品Id);
            // Products with 不计算库存 equal to 1 are skipped, and the call reports success.
            if (oGoods.不计算库存 == 1)
            {
                return "";
            }

            // The new total is computed in memory from the value read before the update, so the
            // average below does not need to read the product again.
            decimal totalAmount = oGoods.库存总金额 + deci_增减金额;
            string strSql_UpdateGoods = "更新商品成本:" + deci_增减金额.ToString();
            if (!new db_Goods().Update_字段值(strSql_UpdateGoods, str_商品Id))
            {
                return base_Msg.strMsg_操作数据库失败;
            }

            decimal deci_库存数量 = new db_NowLib().SelectByID_库存数量(str_商品Id);
            // At zero quantity the amount is still updated, but the average price is left
            // unchanged and success is returned; this also avoids dividing by zero.
            if (deci_库存数量 == 0)
            {
                return "";
            }
            // Example: a stored amount of 100, a change of +20 and a quantity of 30 give 120 / 30
            // = 4.
            decimal deci_平均进价 = totalAmount / deci_库存数量;

            if (!new db_NowLib().Update_平均进价(str_商品Id, deci_平均进价))
            {
                return base_Msg.strMsg_操作失败;
            }

            return "";
        }


        /// <summary>
        /// 修改商品成本核算（主要是修改商品总金额）
        /// </summary>
        /// <param name="oPriceChange"></param>
        /// <returns></returns>
        public static string Adjust_CostPrice(o_PriceChange oPriceChange)
        {
            oPriceChange.当时数量 = new db_NowLib().SelectByID_库存数量(oPriceChange.商品ID.ToString());
            // This check runs before the transaction and guards the division that computes 调前进价.
            if (oPriceChange.当时数量 == 0)
            {
                return base_Msg.strMsg_库存数量为0;
            }

            base_db.dbFunction.BeginTransaction();
            try
            {
                int i_GoodsID = oPriceChange.商品ID;

                o_Goods oGoods = biz_Goods.Query_oByID(i_GoodsID.ToString());
                oPriceChange.当时金额 = oGoods.库存总金额;
                oPriceChange.时间 = System.DateTime.Now;
                // Example: an amount of 200 over 50 units gives a previous price of 4; with 调后进价 =
                // 5 the stored amount becomes 50 × 5 = 250.
                oPriceChange.调前进价 = oGoods.库存总金额 / oPriceChange.当时数量;
                oGoods.库存总金额 = oPriceChange.当时数量 * oPriceChange.调后进价;

                // Any failed write throws, so the catch rolls back the record, the amount and the
                // average price together.
                if (!biz_PriceChange.Add(oPriceChange))
                {
                    throw new System.Exception(base_Msg.strMsg_操作失败);
                }

                if (!biz_Goods.Modify(oGoods, "库存总金额"))
                {
                    throw new System.Exception(base_Msg.strMsg_操作失败);
                }

                if (!new db_NowLib().Update_平均进价(oGoods.商品ID.ToString(), oPriceChange.调后进价))
                {
                    throw new System.Exception(base_Msg.strMsg_操作失败);
                }

                base_db.dbFunction.Commit();
                return "";
            }
            
            catch (System.Exception eee)
            {
                // The exception is handed to the rollback and its message is returned rather than
                // rethrown.
                base_db.dbFunction.RollBack(eee);
                return eee.Message;
            }
        }

        /// <summary>
        /// 个别计价法变为平均加权法
        /// </summary>
        /// <param name="bl_区分供应商"></param>
        /// <returns>空字符串则表示转换成功</returns>
        public static string Convert_个别计价法_To_平均加权(bool bl_区分供应商)
        {
            // The steps run in this order: amounts, then batch merging with prices ignored, then
            // recomputing every average, then the login check.
            if (!new db_Goods().Update_转换成本核算方式_库存金额())
            {
                throw new Frame.NoSendMessageException(base_Msg.strMsg_操作失败);
            }

            string strError = Deal_批次合并(false, bl_区分供应商);
            if (strError != "") // 库存批次清理出现错误
            {
                throw new System.Exception(strError);
            }

            if (!new db_NowLib().Update_All_平均进价())
            {
                throw new Frame.NoSendMessageException(base_Msg.strMsg_操作失败);
            }
            // On a non-Access database a failed login check throws after all earlier changes have
            // already been written.
            if (!Frame.global_Set.isAccessDatabase)
            {
                if (!biz_ComputerLogin.Check_非本机的登录())
                {
                    throw new Frame.NoSendMessageException(base_Msg.strMsg_服务器正被操作或服务器可能已断网);
                }
            }

            return "";
        }


        /// <summary>
        /// 库存批次合并为不区分供应商
        /// </summary>
        /// <param name="bl_区分进价"></param>
        /// <returns>空字符串则表示转换成功</returns>
        public static string Convert_不区分供应商(bool bl_区分进价)
        {
            // Supplier is ignored when merging; price separates batches only when bl_区分进价 is true.
            string strError = Deal_批次合并(bl_区分进价, false);
            if (strError != "") // 库存批次清理出现错误
            {
                throw new System.Exception(strError);
            }

            if (!Frame.global_Set.isAccessDatabase)
            {
                if (!biz_ComputerLogin.Check_非本机的登录())
                {
                    throw new System.Exception("服务器正被操作或服务器可能已断网");
                }
            }

            return "";
        }

        /// <summary>
        /// 批次合并
        /// </summary>
        /// <param name="bl_进价区分"></param>
        /// <param name="bl_供应商区分"></param>
        /// <returns>空字符串则表示操作成功，其他情况均为失败</returns>
        private static string Deal_批次合并(bool bl_进价区分, bool bl_供应商区分)
        {
            // Rows are walked in query order, and i_基准 indexes the base row that absorbs the
            // matching rows that follow it.
            os_NowLib oLoss = (os_NowLib)biz_NowLib.Query_库存批次重复(bl_进价区分, bl_供应商区分);
            int i_基准 = 0;
            bool bl_待保存 = false;
            if (oLoss != null && oLoss.objs.Length > 1)
            {
                for (int i = 1; i < oLoss.objs.Length; i++)
                {
                    o_NowLib oBase = oLoss.objs[i_基准];
                    o_NowLib oCur = oLoss.objs[i];
                    // Product, warehouse and batch number must always be equal; price and supplier
                    // are compared only when their flags are set.
                    bool bl_同批次 = oBase.商品ID == oCur.商品ID
                        && oBase.仓库ID == oCur.仓库ID
                        && oBase.批号 == oCur.批号
                        && (!bl_进价区分 || oBase.进价 == oCur.进价)
                        && (!bl_供应商区分 || oBase.供应商ID == oCur.供应商ID);

                    if (bl_同批次)
                    {
                        // Quantities are added into the base row in memory, while the duplicate
                        // row is deleted right away.
                        oBase.数量 = oBase.数量 + oCur.数量;
                        oBase.副数量 = oBase.副数量 + oCur.副数量;
                        if (!biz_NowLib.Delete(oCur.库存ID.ToString()))
                        {
                            return base_Msg.strMsg_操作数据库失败;
                        }
                        bl_待保存 = true;
                    }
                    else
                    {
                        // Example: for rows A, A, B, the second A is added to the first and
                        // deleted; at B the first A is saved, and B becomes the base row.
                        if (!biz_NowLib.Modify(oBase, "数量,副数量"))
                        {
                            return base_Msg.strMsg_操作数据库失败;
                        }
                        i_基准 = i;
                        bl_待保存 = false;
                    }
                }
            }

            // The last base row is saved only if it absorbed rows since the last save; a mid-loop
            // failure returns early and leaves earlier deletions in place.
            if (bl_待保存)
            {
                if (!biz_NowLib.Modify(oLoss.objs[i_基准], "数量,副数量"))
                {
                    return base_Msg.strMsg_操作数据库失败;
                }
            }

            return "";
        }

        /// <summary>
        /// 成本核算方式变为个别计价法
        /// </summary>
        /// <returns></returns>
        public static string Convert_平均加权_To_个别计价法()
        {
            // A single database update copies the average price into the serial-number table's
            // purchase prices; on failure it throws instead of returning a message.
            if (!new db_NowLib().Update_库存序列号表中的进价为平均进价())
            {
                throw new System.Exception("更新支付序列号表中的进价失败");
            }
            return "";
        }

    }
}
