/*
 * Handles the sales-outbound life of a sales ticket (票) and its line entries (帐). It deletes a
 * ticket, audits it (stock, cost, price history, serial numbers, points, payment records and
 * online payment), reverses an audit, checks whether a return is allowed, and creates return or
 * outbound tickets by copying entries. Delete_PiaoZhang_销售出库, Auditing_Trans_销售审核,
 * Auditing_Trans_销售反审核 and the two CreateAllPiaoOut methods each open a transaction on the shared
 * base_db.dbFunction connection. They run helpers that either throw or return a non-empty error
 * string, and on the first failure they roll back and return the exception message; an empty
 * string means success. Audit runs auditing_销售审核_直接抛出异常, then the WeChat/Alipay charge, then
 * commits, and finally stores the provider trade numbers in every case.
 */
using System;
using Frame.Database;
using System.Data;
using Frame;
using Parameters.ShangPin;
using Parameters.ZiLiao;
using Parameters.KuCun;

namespace Parameters.XiaoShou
{
    /// <summary>
    /// A static class with no fields. Its methods share state only through the database and
    /// Frame.global_Set settings, so callers must not nest the transaction-opening methods inside
    /// one another.
    /// </summary>
    public static class 销售出库
    {
        /// <summary>
        /// 删帐,不处理库存删帐,外面进行了处理
        /// </summary>
        public static string Delete_PiaoZhang_销售出库(string oPiaoOutID)
        {
            //=============== 事务开始从这里开始了 ================
            DBConnect db0 = (DBConnect)base_db.dbFunction;
            // The transaction starts before the ticket is read, so the status check and both
            // deletes see the same data; every throw below ends in the catch's RollBack.
            db0.BeginTransaction();
            try
            {
                o_Piao_Out o = (o_Piao_Out)biz_Piao_Out.Query_oByID(oPiaoOutID);
                // NoSendMessageException is caught by the catch below like any other exception,
                // and its text becomes the return value.
                if (o == null)
                    throw new NoSendMessageException("票cID=" + oPiaoOutID + "不存在,不能进行删除操作!");
                // An audited ticket must first be moved back to 销售收款 by Auditing_Trans_销售反审核
                // before it can be deleted.
                if (o.票状态 == "销售出库")
                    throw new NoSendMessageException("票" + o.票号 + ",状态为“销售出库”,不能进行删除帐单操作!");
                //删帐
                if (!biz_Zhang_Out.DeleteByPiao(oPiaoOutID))
                    throw new NoSendMessageException("票" + o.票号 + "删除帐单失败,请重试下!");
                //删票
                if (!biz_Piao_Out.Delete(oPiaoOutID))
                    throw new NoSendMessageException("票" + o.票号 + "删除票记录失败,请重试下!");
                // Commits only after both the entry delete and the ticket delete report success.
                db0.Commit();
                //=============== 事务结束在这里结束 ================
                return "";
            }
            catch (Exception ex)
            {
                ((DBConnect)base_db.dbFunction).RollBack(ex);
                // A non-empty return tells the caller the delete failed; by this point the
                // rollback has already undone any partial work.
                return ex.Message;
            }
        }
        /// <summary>
        /// 销售审核,该函数考虑到的因素比较多,直接分些小的函数
        /// </summary>
        public static string Auditing_Trans_销售审核(stru_销售收款参数集 stru_销售收款)
        {
            // Holds the ticket ID from the parameter set so the catch block can write it back
            // after a failed audit.
            int int_Temp_PiaoID = 0;//临时记录,审核出错后的临时恢复
            //顺便处理在线支付的部分
            string str_移动支付商户订单号 = "";
            // Trade numbers returned by the payment providers. do_微信支付_支付宝支付 fills them through
            // ref and clears them again when its provider call fails.
            string str_微信返回交易号 = "", str_支付宝返回交易号 = "";
            // IDs of the 应收付 records created for WeChat and Alipay lines by Save_顾客_销售付款. They
            // stay 0 when there is no such line, and the finally block then skips the trade-number
            // save.
            int int_付款记录ID_微信支付交易号 = 0, int_付款记录ID_支付宝支付交易号 = 0;
            int_Temp_PiaoID = stru_销售收款.Int_票ID;//先暂存下,以免出错了恢复
            DateTime time1 = DateTime.Now;
            // Merchant order number: the current time formatted to the minute, then "NO", then a
            // random number from 1 to 9999 (e.g. ending in "NO4821"). The same value is sent for
            // every mobile line of this audit and stored with the trade numbers.
            str_移动支付商户订单号 = time1.ToString("yyyyMMddhhmm") + "NO" + new Random().Next(1, 10000).ToString();
            //=============== 事务开始从这里开始了 ================
            DBConnect db0 = (DBConnect)base_db.dbFunction;
            // One transaction covers all database writes of the audit, including those made inside
            // auditing_销售审核_直接抛出异常.
            db0.BeginTransaction();
            try
            {
                // All stock, points and payment records are written before any provider is called,
                // so a failure here aborts the audit before any money is charged.
                auditing_销售审核_直接抛出异常(stru_销售收款, ref int_付款记录ID_微信支付交易号, ref int_付款记录ID_支付宝支付交易号);
                // The ticket is re-read after the audit only to get its 销售方式, which decides
                // whether online payment runs.
                o_Piao_Out o票 = (o_Piao_Out)biz_Piao_Out.Query_oByID(stru_销售收款.Int_票ID.ToString());
                if (o票 == null)
                    throw new NoSendMessageException("审核后按票ID查不到销售票!");
                // Only these two sale modes charge WeChat/Alipay; other modes commit without a
                // provider call.
                if (o票.销售方式 == "购销零售" || o票.销售方式 == "批发销售")
                {
                    // The provider call runs inside the open transaction. A non-empty result is
                    // thrown so that every audit write rolls back when the charge fails.
                    string str_Init = do_微信支付_支付宝支付(str_移动支付商户订单号, stru_销售收款, ref str_微信返回交易号, ref str_支付宝返回交易号);
                    if (str_Init != "")
                        throw new NoSendMessageException("微信支付部分错误:" + str_Init);
                }
                // After the commit, or after the rollback in the catch, the finally block saves
                // any trade numbers into the finance records found by the stored record IDs.
                db0.Commit();
                //=============== 事务结束在这里结束 ================
                return "";
            }
            catch (Exception ex)
            {
                // Puts the saved ticket ID back into the parameter set before rolling back.
                stru_销售收款.Int_票ID = int_Temp_PiaoID;
                // 操作失败,回滚 
                ((DBConnect)base_db.dbFunction).RollBack(ex);
                // The caller receives the first error raised anywhere in the audit chain.
                return ex.Message;
            }
            finally
            {
                // 异常也保存在线支付的交易记录
                do_保存销售票_微信返回交易号_支付宝返回交易号(int_付款记录ID_微信支付交易号, int_付款记录ID_支付宝支付交易号, str_微信返回交易号, str_支付宝返回交易号, str_移动支付商户订单号);
            }
        }
        /// <summary>
        /// Performs the audit and throws on any failure. It opens no transaction, so it must run
        /// inside one, as Auditing_Trans_销售审核 does. Each entry gets cost and profit (in the
        /// average/FIFO cost mode), a stock posting, a price-history update and serial numbers. The
        /// ticket then gets status, payment method and totals, followed by points, payment records,
        /// the optional change-to-prepayment and a ticket/entry consistency check. The two ref
        /// values return the 应收付 record IDs of the WeChat and Alipay lines.
        /// </summary>
        public static void auditing_销售审核_直接抛出异常(stru_销售收款参数集 stru_销售收款, ref int int_付款记录ID_微信支付, ref int int_付款记录ID_支付宝支付)
        {
            o_Piao_Out o票 = (o_Piao_Out)biz_Piao_Out.Query_oByID(stru_销售收款.Int_票ID.ToString());
            if (o票 == null)
                throw new Exception("审核时出错,按票ID查后的票不存在!");
            // Only tickets in 销售收款 can be audited; the status becomes 销售出库 below, which is what
            // the reverse audit and Delete check for.
            if (o票.票状态 != "销售收款")
                throw new Exception("票状态不是“销售收款”,不能进行审核!");
            // The customer record decides, through 是否默认顾客, whether price history and points are
            // processed.
            o_Customer oCustomer = (o_Customer)biz_Customer.Query_oByID(o票.顾客ID.ToString());
            if (oCustomer == null)
                throw new Exception("找不到顾客,顾客ID=" + o票.顾客ID.ToString());
            // A ticket with no entries cannot be audited, because stock and cost are driven
            // entirely by the entries.
            os_Zhang_Out os帐 = (os_Zhang_Out)biz_Zhang_Out.Query_osByCond("销售票ID=" + o票.销售票ID.ToString());
            if (os帐 == null || os帐.objs == null || os帐.objs.Length < 1)
                throw new Exception("零售出库，没有查询到销售票组帐!");
            string s = "";
            // 每帐的成本价 
            decimal deciT1 = new decimal(0);
            decimal deciT2 = new decimal(0);
            o_Zhang_Out[] zhangs = os帐.objs;
            for (int i = 0; i < zhangs.Length; i++)
            {
                o_Zhang_Out o帐 = zhangs[i];
                // A ticket-level return warehouse is copied onto each entry, so ZhangOut_增减库存
                // posts the stock to that warehouse instead of 仓库ID.
                if (o票.退入仓库ID > 0)
                    o帐.退入仓库ID = o票.退入仓库ID;
                // Cost comes from the product's current average cost. Example: a cost price of
                // 3.1416, quantity 3 gives cost amount 9.4248, rounded to 9.42; with a sales
                // amount of 15 the profit is 5.58.
                if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
                {
                    o帐.进价 = CommFun.To_四舍五入(Parameters.ShangPin.成本核算.Get_平均成本价(o帐.商品ID.ToString()), 4);
                    o帐.成本金额 = CommFun.To_四舍五入(o帐.进价 * o帐.数量, 2);
                    o帐.利润 = o帐.销售金额 - o帐.成本金额;
                    // The entry is saved with its new cost before stock is posted; ZhangOut_增减库存
                    // then passes this 成本金额 into the cost refresh.
                    if (biz_Zhang_Out.Modify(o帐, "") == false)
                        throw new Exception("修改库存失败!");
                    deciT1 = deciT1 + o帐.成本金额;
                    deciT2 = deciT2 + o帐.利润;
                }
                // true multiplies quantity, secondary quantity and cost by -1 before posting; the
                // reverse audit passes false to undo this posting.
                s = ZhangOut_增减库存(o帐, true);
                if (s != "")
                    throw new Frame.throw_Exception(s, Frame.enum_业务.销售审核);
                //记录商品历史价
                if (o票.销售方式 != "销售退货" && o票.销售方式 != "代销出库" && oCustomer.是否默认顾客 != 1 && o帐.卖价 != 0)
                {
                    DateTime Dt_时间;
                    try
                    {
                        // Combines the ticket's day with the entry's time of day, e.g. the ticket
                        // date plus " 14:05:00". If parsing fails, the entry's own timestamp is
                        // used.
                        Dt_时间 = DateTime.Parse(o票.日期.Date.ToString("yyyy-MM-dd") + o帐.时间.ToString(" HH:mm:ss"));
                    }
                    catch
                    {
                        Dt_时间 = o帐.时间;
                    }
                    Update_商品历史价(o帐.商品ID, o票.顾客ID, Dt_时间, o帐.卖价);
                }
                //序列号
                if (o票.销售方式 != "批发销售" && o票.销售方式 != "代销出库")
                {
                    // The warehouse is switched to the return warehouse only while serial numbers
                    // are saved, then restored, so the entry object keeps its original 仓库ID.
                    int i仓库ID = o帐.仓库ID;
                    if (o帐.退入仓库ID > 0)
                        o帐.仓库ID = o帐.退入仓库ID;
                    // Returns are saved as "退货" and every other mode as "出库".
                    s = Parameters.ShangPin.序列号.Save_ZhangOut_序列号(o帐, o票.销售方式 == "销售退货" ? "退货" : "出库");
                    if (s.Trim() != "")
                        throw new Exception(s);
                    o帐.仓库ID = i仓库ID;
                }
            }
            o票.票状态 = "销售出库";
            o票.收款员 = stru_销售收款.S收款人;
            o票.付款说明 = stru_销售收款.str_付款说明;
            // With no payment lines the method is 未收款, and with one line it is that line's method.
            // With several lines it is the first line that is not 预付款; if all lines are 预付款 it
            // stays empty.
            o票.付款方式 = "";
            o票.优惠额 = stru_销售收款.deci_优惠额;
            if (stru_销售收款.stru_收款方式.Length == 0)
            {
                o票.付款方式 = "未收款";
            }
            else if (stru_销售收款.stru_收款方式.Length == 1)
            {
                o票.付款方式 = stru_销售收款.stru_收款方式[0].付款方式;//默认收款方式
            }
            else
            {
                stru_销售一种收款信息[] stru_收款方式;
                stru_收款方式 = stru_销售收款.stru_收款方式;
                for (int i = 0; i < stru_收款方式.Length; i++)
                {
                    if (stru_收款方式[i].付款方式 != "预付款")
                    {
                        o票.付款方式 = stru_收款方式[i].付款方式;
                        break;
                    }
                }
            }
            if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                o票.成本金额 = deciT1;
                o票.利润 = deciT2;
            }
            // One Modify saves status, cashier, payment note and method, discount and, in the
            // average/FIFO mode, the totals.
            if (biz_Piao_Out.Modify(o票, "") == false)
                throw new Exception("修改票记录失败!");
            // Each 积分抵现 line is stored through SaveJiFenZheXian and summed. The sum is removed
            // from the spending base before points are computed, so redeemed value earns no
            // points.
            if (oCustomer.是否默认顾客 != 1)//默认顾客不处理积分
            {
                decimal deci_积分折现金额 = new decimal(0);
                for (int i = 0; i < stru_销售收款.stru_收款方式.Length; i++)
                {
                    if (stru_销售收款.stru_收款方式[i].付款方式 == "积分抵现")
                    {
                        s = 积分.SaveJiFenZheXian(o票.顾客ID, stru_销售收款.stru_收款方式[i].金额, o票.销售票ID);
                        if (s != "")
                            throw new Exception(s);
                        deci_积分折现金额 = deci_积分折现金额 + stru_销售收款.stru_收款方式[i].金额;
                    }
                }
                s = Update_顾客积分_累计消费金额_累计积分(o票, oCustomer, false, deci_积分折现金额);
                if (s != "")
                    throw new Exception(s);
            }
            // Writes one 应收付 record per payment line and captures the WeChat/Alipay record IDs for
            // the caller.
            s = Save_顾客_销售付款(stru_销售收款, ref int_付款记录ID_微信支付, ref int_付款记录ID_支付宝支付);
            if (s != "")
                throw new Exception(s);
            //找零自动变成预收款
            if (Frame.global_Set.is_找零自动变成预收款 && stru_销售收款.deci_进预收款 > 0)
            {
                stru_付款参数集 stru_预收 = new stru_付款参数集();
                stru_预收.付款方式 = "现金";
                stru_预收.备注 = "销售单" + o票.票号 + "找零自动转为预收款";
                stru_预收.顾客或供应商ID = stru_销售收款.顾客ID;
                stru_预收.金额 = stru_销售收款.deci_进预收款;
                stru_预收.财务记录类型 = enumFinanceRec.顾客_预收;
                stru_预收.日期 = o票.日期;
                stru_预收.优惠额 = new decimal(0);
                o_Finance_ZiChan oZiChan = (o_Finance_ZiChan)biz_Finance_ZiChan.Query_oByCond("名称='预收款'");
                stru_预收.资产分类ID = oZiChan.资产分类ID;
                int int_预收记录ID = 0;
                s = Parameters.CaiWu.预收预付.save_顾客_预收款(stru_预收, ref int_预收记录ID);
                if (s != "")
                    throw new Exception(s);
            }
            // The last step; a mismatch between ticket and entries fails the whole audit through
            // the caller's rollback.
            s = new db_Piao_Out().Check_票帐数据一致性(o票.销售票ID);
            if (s != "")
                throw new Exception(s);
        }
        //-----------------------------------
        /// <summary>
        /// 销售审核 - 顾客部分的处理,按每种收款方式写应收付记录、明细和财务记录
        /// </summary>
        private static string Save_顾客_销售付款(object stru_销售收款, ref int int_付款记录ID_微信支付, ref int int_付款记录ID_支付宝支付)
        {
            // For each payment line, the parameter set is converted into a 应收付 record by
            // 库存管理.get_YingSF_rec and added. A detail row then links the record to the ticket with
            // its amount and discount. A prepaid line also needs the customer's prepayment balance
            // to cover the amount before that balance is reduced. A finance record tied to the new
            // record ID comes last. The first failure returns its message, which the caller
            // throws.
            stru_销售收款参数集 stru_销售 = (stru_销售收款参数集)stru_销售收款;
            for (int i = 0; i < stru_销售.stru_收款方式.Length; i++)
            {
                stru_付款参数集 stru_参数 = new stru_付款参数集();
                stru_参数.财务记录类型 = stru_销售.财务记录类型;
                stru_参数.付款方式 = stru_销售.stru_收款方式[i].付款方式;
                stru_参数.日期 = stru_销售.日期;
                stru_参数.付款人 = stru_销售.S付款人;
                stru_参数.收款人 = stru_销售.S收款人;
                //--------------------------
                stru_参数.顾客或供应商 = stru_销售.S顾客;
                stru_参数.金额 = stru_销售.stru_收款方式[i].金额;
                stru_参数.优惠额 = stru_销售.stru_收款方式[i].优惠额;
                stru_参数.备注 = stru_销售.str_备注;
                stru_参数.顾客或供应商ID = stru_销售.顾客ID;
                stru_参数.使用预付款 = stru_销售.stru_收款方式[i].使用预付款;
                stru_参数.资产分类ID = stru_销售.stru_收款方式[i].资产分类ID;
                o_YingSF_rec o欠款记录 = (o_YingSF_rec)Parameters.KuCun.库存管理.get_YingSF_rec(stru_参数);
                int int_付款记录ID = 0;
                // Add returns the new record ID through ref; the detail row and the finance record
                // both depend on it.
                if (biz_YingSF_rec.Add(o欠款记录, ref int_付款记录ID) == false)
                    return "保存应收付记录失败!";
                // When several lines are WeChat (or Alipay), the last such line's record ID is the
                // one returned.
                if (PayMentString.Is_微信支付(stru_参数.付款方式) == true)
                {
                    int_付款记录ID_微信支付 = int_付款记录ID;
                }
                if (PayMentString.Is_支付宝支付(stru_参数.付款方式) == true)
                {
                    int_付款记录ID_支付宝支付 = int_付款记录ID;
                }
                // 写应收付明细
                o_YingSF_rec_detail o明细 = new o_YingSF_rec_detail();
                o明细.付款记录ID = int_付款记录ID;
                o明细.关联票ID = stru_销售.Int_票ID;
                o明细.修改金额 = stru_参数.金额;
                o明细.修改优惠额 = stru_参数.优惠额;
                if (biz_YingSF_rec_detail.Add(o明细) == false)
                    return "保存应收付明细失败!";
                //用预付款支付
                if (stru_参数.使用预付款)
                {
                    // The balance check runs before the decrement, so a prepayment line that
                    // exceeds the balance stops the audit without changing 预收款.
                    string sErrorInfo = Parameters.ZiLiao.顾客.Check_顾客预收款满足使用(stru_销售.顾客ID.ToString(), stru_参数.金额);
                    if (sErrorInfo != "")
                        return sErrorInfo;
                    if (biz_Customer.Update_顾客("预收款=预收款-" + stru_参数.金额.ToString(), stru_销售.顾客ID.ToString()) == false)
                        return "使用顾客预收款失败!";
                }
                Biz_Finance.Save_FinanceRecord(stru_参数, int_付款记录ID);
            }
            // Unpaid debt on the ticket raises the customer's 应收额; a debt of zero leaves the
            // customer row untouched.
            if (stru_销售.deci_欠款额 != 0)
            {
                if (biz_Customer.Update_顾客("应收额=应收额+" + stru_销售.deci_欠款额.ToString(), stru_销售.顾客ID.ToString()) == false)
                    return "修改顾客信息失败!";
            }
            // Writes the ticket-level received, discount, debt and cash amounts after all per-line
            // records exist.
            if (new db_Piao_Out().Update_票的付款(stru_销售.Int_票ID.ToString(), stru_销售.deci_收款额.ToString(),
                stru_销售.deci_优惠额.ToString(),
                stru_销售.deci_欠款额.ToString(),
                stru_销售.deci_收银.ToString(), stru_销售.str_付款说明) == false)
                return "修改票的付款信息出错";
            return "";
        }
        /// <summary>
        /// 进行微信付款与支付宝付款功能
        /// 返回支付成功 和 交易流水号
        /// </summary>
        private static string do_微信支付_支付宝支付(object str_移动支付商户订单号, object stru_销售收款, ref string str_微信返回交易号, ref string str_支付宝返回交易号)
        {
            // Walks the payment lines and skips any line that is neither WeChat nor Alipay. A
            // mobile line needs an amount above 0 and a non-empty payment code, which may be a
            // barcode or a QR code, before its provider is called with the shared merchant order
            // number. The first provider message clears that provider's trade number and is
            // returned; "" means every mobile line succeeded.
            stru_销售收款参数集 stru_销售 = (stru_销售收款参数集)stru_销售收款;
            //支付参数
            string str_手机支付码 = "";
            decimal deci_支付金额 = 0;

            for (int i = 0; i < stru_销售.stru_收款方式.Length; i++)
            {
                stru_销售一种收款信息 one = stru_销售.stru_收款方式[i];
                deci_支付金额 = one.金额;
                str_手机支付码 = one.str_手机支付码;//可能是条码支付，也可能是二维码支付
                if (PayMentString.Is_微信支付(one.付款方式) == true)
                {
                    if (deci_支付金额 <= 0)
                        return "微信支付操作为传递的订单支付金额" + deci_支付金额 + ",应大于0,异常情况!";
                    if (CommFun.IsNul(str_手机支付码) == true)
                        return "微信支付操作为传递的订单支付码不能为空";
                    //调用微信付款
                    string str_MsgPay = Frame.biz_移动支付.do_微信支付((string)str_移动支付商户订单号, deci_支付金额,
                        str_手机支付码, ref str_微信返回交易号);
                    if (str_MsgPay != "")//如果返回的提示不为空
                    {
                        str_微信返回交易号 = "";
                        return str_MsgPay;
                    }
                }
                else if (PayMentString.Is_支付宝支付(one.付款方式) == true)
                {
                    if (deci_支付金额 <= 0)
                        return "支付宝支付操作为传递的订单支付金额" + deci_支付金额 + ",应大于0,异常情况!";
                    if (CommFun.IsNul(str_手机支付码) == true)
                        return "支付宝支付操作为传递的订单支付码不能为空";

                    string str_MsgPay = Frame.biz_移动支付.do_支付宝支付((string)str_移动支付商户订单号, deci_支付金额,
                        str_手机支付码, ref str_支付宝返回交易号);
                    if (str_MsgPay != "")//如果返回的提示不为空
                    {
                        str_支付宝返回交易号 = "";
                        return str_MsgPay;
                    }
                }
            }
            //返回支付成功
            return "";
        }
        /// <summary>
        /// 保存在线支付返回的交易号和商户订单号
        /// </summary>
        private static void do_保存销售票_微信返回交易号_支付宝返回交易号(int int_付款记录ID_微信支付交易号, int int_付款记录ID_支付宝支付交易号,
            object str_微信返回交易号, object str_支付宝返回交易号, object str_移动支付商户订单号)
        {
            // There is nothing to store without a trade number, or without a record ID to find the
            // finance record by.
            if ((string)str_微信返回交易号 == "" && (string)str_支付宝返回交易号 == "")
                return;
            if (int_付款记录ID_微信支付交易号 < 1 && int_付款记录ID_支付宝支付交易号 < 1)
                return;
            //================================ 微信,最多尝试3次
            if ((string)str_微信返回交易号 != "" && int_付款记录ID_微信支付交易号 > 0)
            {
                int f = 3;
                while (f > 0)
                {
                    f--;
                    o_FinanceRecord o_Fr = (o_FinanceRecord)biz_FinanceRecord.Query_oByCond("付款记录ID=" + int_付款记录ID_微信支付交易号);
                    if (o_Fr == null)//为空进入下面判断后避免空指针
                        continue;
                    o_Fr.移动支付交易号 = (string)str_微信返回交易号;
                    o_Fr.移动支付商户订单号 = (string)str_移动支付商户订单号;
                    if (biz_FinanceRecord.Modify(o_Fr, ""))
                        break;
                }
            }
            //================================ 支付宝,最多尝试3次
            if ((string)str_支付宝返回交易号 != "" && int_付款记录ID_支付宝支付交易号 > 0)
            {
                int f = 3;
                while (f > 0)
                {
                    f--;
                    o_FinanceRecord o_Fr1 = (o_FinanceRecord)biz_FinanceRecord.Query_oByCond("付款记录ID=" + int_付款记录ID_支付宝支付交易号);
                    if (o_Fr1 == null)
                        continue;
                    o_Fr1.移动支付交易号 = (string)str_支付宝返回交易号;
                    o_Fr1.移动支付商户订单号 = (string)str_移动支付商户订单号;
                    if (biz_FinanceRecord.Modify(o_Fr1, ""))
                        return;
                }
            }
        }
        //=================================================================
        //========================= 反审核 ================================
        //=================================================================
        /// <summary>
        /// 反审核
        /// </summary>
        public static string Auditing_Trans_销售反审核(string str_票ID)
        {
            // Undoes an audit. Stock and serial numbers are reversed, points and spending are
            // taken back, and the sale's payment records are voided. The status returns to 销售收款 so
            // the ticket can be audited or deleted again.
            DBConnect dbfunc = (DBConnect)base_db.dbFunction;
            dbfunc.BeginTransaction();
            try
            {
                //================ 反审核开始 ================
                o_Piao_Out o票 = (o_Piao_Out)biz_Piao_Out.Query_oByID(str_票ID);
                // These checks return a message directly from inside the try rather than throwing.
                if (o票 == null)
                    return "审核时出错,按票ID查后的票不存在!";
                if (o票.票状态 != "销售出库")
                    return "票状态不是“销售出库”,不能进行反审核!";
                // A non-zero 班组ID means the ticket is already in a handed-over shift, so it cannot
                // be reversed.
                if (o票.班组ID != 0)
                    return "该票已交班,不能进行反审核!";
                o票.票状态 = "销售收款";
                if (biz_Piao_Out.Modify(o票, "") == false)
                    throw new NoSendMessageException("操作票数据表出错");
                //==================
                os_Zhang_Out os帐 = (os_Zhang_Out)biz_Zhang_Out.Query_osByCond("销售票ID=" + o票.销售票ID.ToString());
                if (os帐 == null || os帐.objs == null || os帐.objs.Length < 1)
                    throw new NoSendMessageException("零售出库，没有查询到销售票组帐!");
                string s = "";
                o_Zhang_Out[] zhangs = os帐.objs;
                for (int i = 0; i < zhangs.Length; i++)
                {
                    o_Zhang_Out o帐 = zhangs[i];
                    if (o票.退入仓库ID > 0)
                        o帐.退入仓库ID = o票.退入仓库ID;
                    // false posts the original quantities and cost, which cancels the negated
                    // posting made during audit.
                    s = ZhangOut_增减库存(o帐, false);
                    if (s != "")
                        throw new Frame.throw_Exception(s, Frame.enum_业务.销售反审核);
                    if (o票.销售方式 != "批发销售" && o票.销售方式 != "代销出库")
                    {
                        int i仓库ID = o帐.仓库ID;
                        if (o帐.退入仓库ID > 0)
                            o帐.仓库ID = o帐.退入仓库ID;
                        // Here a 购销零售 ticket saves its serials as "退货" and every other mode as
                        // "出库".
                        s = Parameters.ShangPin.序列号.Save_ZhangOut_序列号(o帐, o票.销售方式 == "购销零售" ? "退货" : "出库");
                        if (s.Trim() != "")
                            throw new Exception(s);
                        o帐.仓库ID = i仓库ID;
                    }
                    // Each reversed entry is written to the log with the ticket number and date.
                    SaveLog_ZhangOut(o帐, "销售反审核,票号:" + o票.票号 + ",日期:" + o票.日期.ToString("yyyy-MM-dd"));
                }
                o_Customer oCustomer = (o_Customer)biz_Customer.Query_oByID(o票.顾客ID.ToString());
                if (oCustomer == null)
                    throw new Exception("找不到顾客,顾客ID=" + o票.顾客ID.ToString());
                if (oCustomer.是否默认顾客 != 1)//默认顾客没有积分
                {
                    decimal deci_积分折现金额 = new decimal(0);
                    // A redemption is detected from the 付款说明 text. The redeemed amount is
                    // recovered from the redemption record's 备注 by removing "抵现金额:" and "元", e.g.
                    // "抵现金额:12.5元" becomes 12.5.
                    if (o票.付款说明.Contains("积分抵现"))
                    {
                        o_JiFen_DuiXian o兑现 = (o_JiFen_DuiXian)biz_JiFen_DuiXian.Query_oByCond("销售票ID=" + o票.销售票ID);
                        if (o兑现 == null)
                            throw new Exception("找不到该票的积分兑现记录!");
                        o兑现.备注 = o兑现.备注.Replace("抵现金额:", "");
                        o兑现.备注 = o兑现.备注.Replace("元", "");
                        deci_积分折现金额 = Frame.DataType.strToDecimal(o兑现.备注);
                        if (biz_JiFen_DuiXian.Delete(o兑现.兑现记录ID.ToString()) == false)
                            throw new Exception("删除积分兑现记录失败!");
                        db_Customer dbTemp = new db_Customer();
                        if (dbTemp.Update_顾客("积分=积分+" + (o兑现.消耗积分 * new decimal(-1)).ToString(), o票.顾客ID.ToString()) == false)
                            throw new Exception("退回顾客积分失败!");
                    }
                    // Spending is taken back as the negative of sales minus discount minus
                    // redeemed value. Example: 100 − 5 − 10 = 85, so −85 is added. Points are
                    // taken back using the 本次积分 stored on the ticket at audit time.
                    decimal deci_消费金额 = (o票.销售金额 - o票.优惠额 - deci_积分折现金额) * new decimal(-1);
                    db_Customer dbCustomer = new db_Customer();
                    if (dbCustomer.Updata_顾客积分_累计消费金额_累计积分((o票.本次积分 * new decimal(-1)).ToString(), o票.顾客ID.ToString(), deci_消费金额.ToString()) == false)
                        throw new Exception("修改顾客积分失败!");
                }
                // Voids the payment records and reverses the debt; any error message is thrown so
                // the whole reverse audit rolls back.
                s = Kill_顾客_销售付款(o票.销售票ID.ToString(), o票.顾客ID.ToString(), o票.欠款额);
                if (s != "")
                    throw new Exception(s);
                dbfunc.Commit();
                return "";
            }
            catch (Exception ex)
            {
                dbfunc.RollBack(ex);
                return ex.Message;
            }
        }
        /// <summary>
        /// 反审核时作废销售单的应收付记录,退回预收款和欠款额
        /// </summary>
        private static string Kill_顾客_销售付款(object str_票ID, object str_顾客ID, decimal deci_欠款额)
        {
            string str_Err = "";
            // Finds every 应收付 record that has a detail row linked to this ticket.
            os_YingSF_rec os欠款记录 = (os_YingSF_rec)biz_YingSF_rec.Query_应收付记录("付款记录ID in (select 付款记录ID from YingSF_rec_detail where 关联票ID=" + (string)str_票ID + ")");
            if (os欠款记录 != null)
            {
                o_YingSF_rec[] oQians = os欠款记录.objs;
                for (int j = 0; j < oQians.Length; j++)
                {
                    o_YingSF_rec oqian = oQians[j];
                    // Records from 销售单 get their prepayment refunded when paid by 预收预付, are marked
                    // 已红冲 = 1 with time and operator, and have their finance record killed. A 销售退货
                    // record stops the method with its message, which the caller throws.
                    if (oqian.来源 == "销售单")
                    {
                        //用预付款支付的,退回预收款
                        if (oqian.付款方式 == "预收预付")
                        {
                            if (biz_Customer.Update_顾客("预收款=预收款+" + oqian.金额.ToString(), oqian.单位ID.ToString()) == false)
                                return "修改顾客信息失败!";
                        }
                        oqian.已红冲 = 1;//已作废的
                        oqian.作废时间 = DateTime.Now;
                        oqian.作废人员 = Frame.global_Set.sNowOperatorName;
                        if (biz_YingSF_rec.Modify(oqian, "") == false)
                            return "作废应收付记录失败!";
                        str_Err = Biz_Finance.Kill_FinanceRecord(oqian.付款记录ID, oqian.金额);
                        if (str_Err.Trim() != "")
                            throw new Exception(str_Err);
                    }
                    else if (oqian.来源 == "销售退货")
                    {
                        return "销售退欠款,,不需要处理";
                    }
                }
            }
            // Removes the ticket's debt from the customer's 应收额, mirroring the increase made in
            // Save_顾客_销售付款.
            if (deci_欠款额 != 0)
            {
                if (biz_Customer.Update_顾客("应收额=应收额-" + deci_欠款额.ToString(), (string)str_顾客ID) == false)
                    return "修改顾客信息失败!";
            }
            return "";
        }
        /// <summary>
        /// 按帐增减库存,算法二时同时刷新成本核算
        /// </summary>
        private static string ZhangOut_增减库存(object oZhangOut, bool bl_数量成本取反)
        {
            // Builds a stock row from the entry and posts it. Example: quantity 5 posts −5 when
            // bl_数量成本取反 is true and +5 when it is false.
            o_Zhang_Out o帐 = (o_Zhang_Out)oZhangOut;
            int int_符号 = bl_数量成本取反 ? -1 : 1;
            bool is_退入仓库 = o帐.退入仓库ID > 0;
            o_NowLib oNowLib = new o_NowLib();
            oNowLib.仓库ID = is_退入仓库 ? o帐.退入仓库ID : o帐.仓库ID;
            oNowLib.商品ID = o帐.商品ID;
            oNowLib.进价 = o帐.进价;
            oNowLib.批号 = o帐.批号;
            oNowLib.供应商ID = o帐.帐供应商ID;
            oNowLib.数量 = o帐.数量 * int_符号;
            oNowLib.副数量 = o帐.副数量 * int_符号;
            // A return warehouse may create a new stock row, while the normal warehouse must
            // already have one. Negative stock is allowed only when Allow产生负库存 is set.
            string str_Err = Parameters.KuCun.库存管理.SaveNowLib(oNowLib,
                is_退入仓库 ? Parameters.KuCun.库存管理.Enum是否允许新增库存.允许新增库存 : Parameters.KuCun.库存管理.Enum是否允许新增库存.禁止新增库存,
                Frame.global_Set.Allow产生负库存);
            if (str_Err.Trim() != "")
                return str_Err;
            // In the average/FIFO mode the product's cost is refreshed with the same sign as the
            // stock change.
            if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                str_Err = Parameters.ShangPin.成本核算.ComputeAndRefresh_成本核算(o帐.商品ID.ToString(), o帐.成本金额 * int_符号);
                if (str_Err.Trim() != "")
                    return str_Err;
            }
            return "";
        }
        /// <summary>
        /// 记录顾客购买商品的历史价格,只保留最新时间的价格
        /// </summary>
        private static string Update_商品历史价(int str_商品ID, int str_顾客ID, DateTime Dt_时间, decimal deci_卖价)
        {
            string str_Where = " and 商品ID=" + str_商品ID.ToString() + " and 顾客ID=" + str_顾客ID.ToString();
            // A zero price is ignored. With no existing record a new one is added; otherwise the
            // record is changed only when the new time is later, so it always keeps the latest
            // price.
            if (deci_卖价 == 0)
                return "";
            o_HistoryPrice o = (o_HistoryPrice)biz_HistoryPrice.Query_oByCond(str_Where);
            if (o == null)
            {
                o = new o_HistoryPrice();
                o.顾客ID = str_顾客ID;
                o.商品ID = str_商品ID;
                o.购买价格 = deci_卖价;
                o.购买时间 = Dt_时间;
                if (biz_HistoryPrice.Add(o) == false)
                    return "商品ID为" + str_商品ID + "的历史价格添加失败!";
                return "";
            }
            if (Dt_时间 <= o.购买时间)
                return "";
            o.购买价格 = deci_卖价;
            o.购买时间 = Dt_时间;
            if (biz_HistoryPrice.Modify(o) == false)
                return "商品ID为" + str_商品ID + "的历史价格修改失败!";
            return "";
        }
        private static string Update_顾客积分_累计消费金额_累计积分(object oPiaoOut, object oCustomer, bool is_反审核操作, decimal deci_积分折现金额)
        {
            o_Piao_Out o票 = (o_Piao_Out)oPiaoOut;
            o_Customer o顾客 = (o_Customer)oCustomer;
            int int_符号 = is_反审核操作 ? -1 : 1;
            // The paid-in ratio scales the point base. Example: sales 200, discount 10, redeemed
            // 40 gives 150 / 200 = 0.75; sales 0 gives ratio 0 and avoids dividing by zero.
            decimal dec_实收比例 = o票.销售金额 == 0 ? new decimal(0) : (o票.销售金额 - o票.优惠额 - deci_积分折现金额) / o票.销售金额;
            decimal deci_积分 = return_积分(o票, o顾客, deci_积分折现金额, dec_实收比例);
            decimal deci_消费金额 = o票.销售金额 - o票.优惠额 - deci_积分折现金额;
            // is_反审核操作 negates both points and spending; the audit path passes false.
            deci_积分 = deci_积分 * int_符号;
            deci_消费金额 = deci_消费金额 * int_符号;
            //启用自定义积分时,非正式会员不积分
            if (Frame.global_Set.is_启用顾客积分自定义 && o顾客.是否正式会员 == 0)
                deci_积分 = new decimal(0);
            // When both values are zero, no customer update is made.
            if (deci_积分 == 0 && deci_消费金额 == 0)
                return "";
            if (new db_Customer().Updata_顾客积分_累计消费金额_累计积分(deci_积分.ToString(), o票.顾客ID.ToString(), deci_消费金额.ToString()) == false)
                return "修改顾客积分失败!";
            // 本次积分 is stored on the ticket only when non-zero; the reverse audit reads it to take
            // the points back.
            if (deci_积分 != 0)
            {
                o票.本次积分 = deci_积分;
                if (biz_Piao_Out.Modify(o票, "") == false)
                    throw new Exception("保存本次积分失败!");
            }
            return "";
        }
        private static decimal return_积分(object oPiaoOut, object oCustomer, decimal deci_积分折现金额, decimal dec_实收比例)
        {
            o_Piao_Out o票 = (o_Piao_Out)oPiaoOut;
            // Total points are the fixed per-product points plus the points from the amount. Both
            // use Allow特价商品积分 and the paid-in ratio.
            decimal deci_固定积分 = new db_Piao_Out().get_商品固定积分_销售票(o票.销售票ID.ToString(), Frame.global_Set.Allow特价商品积分, dec_实收比例);
            decimal deci_总金额 = new db_Piao_Out().get_销售票总金额(o票.销售票ID.ToString(), Frame.global_Set.Allow特价商品积分, true, dec_实收比例);
            decimal deci_金额积分 = JiFen_ComputeJiFenJinE(deci_总金额);
            return deci_固定积分 + deci_金额积分;
        }
        /// <summary>
        /// 按积分金额换算积分,截取到设定的小数位
        /// </summary>
        private static decimal JiFen_ComputeJiFenJinE(decimal dFuKuanJinE)
        {
            // A zero amount per point returns 0 instead of dividing by zero.
            if (Frame.global_Set.JiFen_JinE == 0)
                return new decimal(0);
            decimal deci_积分 = dFuKuanJinE / Frame.global_Set.JiFen_JinE;
            int int_小数位 = Frame.global_Set.JiFen_XiaoShu;
            string str_积分 = deci_积分.ToString("0.0000000000");
            // Truncates rather than rounds to JiFen_XiaoShu decimals. Example: 157 / 20 = 7.85;
            // with 1 decimal the text "7.8500000000" is cut to "7.8".
            str_积分 = str_积分.Substring(0, str_积分.IndexOf(".") + int_小数位 + 1);
            return Frame.DataType.decimal_from_obj(str_积分);
        }
        /// <summary>
        /// 检查票内每个商品是否超期退货或退货数量超过销售数量
        /// </summary>
        public static DataTable Check_超期销售退货(o_Piao_Out oPiaoOut)
        {
            // Returns a one-column table with one row per problem; an empty table means every
            // product may be returned.
            DataTable dt = new DataTable();
            dt.Columns.Add("提示信息", typeof(string));
            DataSet ds = new db_Zhang_Out().Query_销售商品数量(oPiaoOut.销售票ID.ToString());
            if (ds == null || ds.Tables[0] == null)
            {
                DataRow dr = dt.NewRow();
                dr["提示信息"] = "没有查询到销售商品数量!";
                dt.Rows.Add(dr);
                return dt;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                decimal deci_总数量 = Frame.DataType.decimal_from_obj(row["总数量"]);
                // Each product's total quantity on the ticket is checked against its sales in the
                // allowed window.
                string str_Msg = Check_超期销售退货(oPiaoOut, deci_总数量, row["商品ID"].ToString());
                if (str_Msg == "")
                    continue;
                DataRow dr = dt.NewRow();
                dr["提示信息"] = str_Msg;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        private static string Check_超期销售退货(object oPiaoOut, decimal deci_总数量, object str_商品ID)
        {
            o_Piao_Out o票 = (o_Piao_Out)oPiaoOut;
            // Sums this customer's sales of the product over the last i销售几天后不能退货 days up to today.
            string str_Where = " 日期>='" + DateTime.Now.AddDays(-Frame.global_Set.i销售几天后不能退货).ToString("yyyy-MM-dd")
                + "' and 日期<='" + DateTime.Now.ToString("yyyy-MM-dd")
                + "' and 商品ID=" + (string)str_商品ID
                + " and 顾客ID=" + o票.顾客ID.ToString();
            string str_Msg = "";
            decimal deci_数量 = new db_Piao_Out().Select_销售帐明细(str_Where);
            // No positive quantity in the window means the sale is too old to return.
            if (deci_数量 <= 0)
            {
                o_Goods oGoods = (o_Goods)biz_Goods.Query_oByID((string)str_商品ID);
                str_Msg = str_Msg + "\r\n" + oGoods.品名 + "销售已超过" + Frame.global_Set.i销售几天后不能退货.ToString() + "天,不能退货!";
                return str_Msg;
            }
            // Example: 3 sold in the window and a ticket total of −5 gives 3 < 5, so the return
            // exceeds the quantity sold.
            if (deci_数量 < -deci_总数量)
            {
                o_Goods oGoods = (o_Goods)biz_Goods.Query_oByID((string)str_商品ID);
                str_Msg = str_Msg + "\r\n" + oGoods.品名 + "退货数量超过销售数量,不能退货!";
            }
            return str_Msg;
        }
        public static void SaveLog_ZhangOut(o_Zhang_Out oZhangOut, string strMsg)
        {
            // A null entry is ignored. Otherwise one line with the entry's key fields, plus the
            // optional message, is written through SaveLog.Write_Sql.
            if (oZhangOut == null)
                return;
            string str_Log = "销售帐ID=" + oZhangOut.销售帐ID + ",销售票ID=" + oZhangOut.销售票ID
                + ",商品ID=" + oZhangOut.商品ID + ",数量=" + oZhangOut.数量
                + ",仓库ID=" + oZhangOut.仓库ID + ",批号=" + oZhangOut.批号
                + ",进价=" + oZhangOut.进价 + ",卖价=" + oZhangOut.卖价
                + ",供应商ID=" + oZhangOut.帐供应商ID + ",时间=" + oZhangOut.时间.ToString("yyyy-MM-dd HH:mm:ss");
            if (strMsg != "")
                str_Log = str_Log + "," + strMsg;
            Frame.SaveLog.Write_Sql(str_Log + "\r\n");
        }
        /// <summary>
        /// Adds the new return ticket, takes its generated ID and marks it busy for 销售退货. It then
        /// copies the original ticket's entries to it with the current time and factor −1, all in
        /// one transaction.
        /// </summary>
        public static string CreateAllPiaoOut_销售退货(o_Piao_Out oPiaoOut, o_Piao_Out oPiaoOutN)
        {
            DBConnect db0 = (DBConnect)base_db.dbFunction;
            db0.BeginTransaction();
            try
            {
                if (oPiaoOut == null)
                    throw new Exception("原销售票不存在,不能生成退货票!");
                int int_票ID = 0;
                if (biz_Piao_Out.Add(oPiaoOutN, ref int_票ID) == false)
                    throw new Exception("保存退货票失败!");
                oPiaoOutN.销售票ID = int_票ID;
                // The busy mark is set inside the transaction, so a failed copy rolls back
                // together with the new ticket.
                if (Parameters.My_System.忙状态控制.SetBusy_票(Parameters.My_System.BusyState_功能.销售退货, oPiaoOutN.销售票ID) == false)
                    throw new Exception("该票正被其他人操作,请稍后再试!");
                if (new db_Zhang_Out().Copy_Add_帐明细(int_票ID.ToString(), oPiaoOut.销售票ID.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), -1) == false)
                    throw new Exception("复制帐明细失败!");
                db0.Commit();
                return "";
            }
            catch (Exception ex)
            {
                db0.RollBack(ex);
                return ex.Message;
            }
        }
        /// <summary>
        /// Same flow as the return variant, but marks the ticket busy for 销售出库 and copies entries
        /// with factor 1.
        /// </summary>
        public static string CreateAllPiaoOut_销售出库(o_Piao_Out oPiaoOut, o_Piao_Out oPiaoOutN)
        {
            DBConnect db0 = (DBConnect)base_db.dbFunction;
            db0.BeginTransaction();
            try
            {
                if (oPiaoOut == null)
                    throw new Exception("原销售票不存在,不能生成出库票!");
                int int_票ID = 0;
                if (biz_Piao_Out.Add(oPiaoOutN, ref int_票ID) == false)
                    throw new Exception("保存出库票失败!");
                oPiaoOutN.销售票ID = int_票ID;
                if (Parameters.My_System.忙状态控制.SetBusy_票(Parameters.My_System.BusyState_功能.销售出库, oPiaoOutN.销售票ID) == false)
                    throw new Exception("该票正被其他人操作,请稍后再试!");
                if (new db_Zhang_Out().Copy_Add_帐明细(int_票ID.ToString(), oPiaoOut.销售票ID.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1) == false)
                    throw new Exception("复制帐明细失败!");
                db0.Commit();
                return "";
            }
            catch (Exception ex)
            {
                db0.RollBack(ex);
                return ex.Message;
            }
        }
    }
}
