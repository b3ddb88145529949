/*
 * Voids payment (付款) and receipt (收款) records and reverses what they did. Each variant opens a
 * database transaction and reverses amounts on linked tickets or on the supplier or customer
 * balance. It then flags the record as 已红冲, voids its finance entries through Biz_Finance and
 * commits. A thrown exception rolls everything back, and its message becomes the return value. An
 * empty string means success, and isKillRecord gives the same kind of answer as a pre-check before
 * any of the void operations.
 */
using System;
using System.Linq;


using Frame.Database;
using Frame;


namespace Parameters.CaiWu
{
    /// <summary>
    /// Stateless helper: every method is static, takes one o_YingSF_rec and reports failure as a
    /// non-empty message string instead of throwing.
    /// </summary>
    public static class 付款记录
    {
        #region 作废付款


        /// <summary>
        /// 是否能作废付款记录
        /// </summary>
        /// <param name="oRec"></param>
        /// <returns></returns>
        public static string isKillRecord(o_YingSF_rec oRec)
        {
            // Checks run in order and the first failing one decides the message; a null record
            // gets a message too, so callers never see an exception here.
            if (oRec == null)
                return "作废付款只能作废来源于“市场自动”的付款记录";

            if (oRec.来源 == "市场自动")
                return "作废付款只能作废来源于“市场自动”的付款记录";

            // 已红冲 equal to 1 is the flag every KillRecord method sets on success, so a record
            // already voided is refused.
            if (oRec.已红冲 == 1)
                return "该付款记录已经被红冲过!";

            // Empty string means the record may be voided; callers test for "".
            return "";

        }


        /// <summary>
        /// 作废付款记录
        /// </summary>
        /// <param name="oRecord"></param>
        /// <returns></returns>
        public static string KillRecord_付款_应收应付(o_YingSF_rec oRecord)
        {
            //作废付款记录,同时回退对应票的付款额、优惠额和欠款额


            //做事务处理
            Frame.Database.base_db.dbFunction.BeginTransaction();

            // Everything up to Commit shares the transaction opened above, so ticket, supplier,
            // record and finance changes either all persist or are all rolled back in the catch.
            try
            {

                //获取付款记录下所有详细付款
                int int_付款ID = oRecord.付款记录ID;

                // Re-reads the record by ID instead of trusting the flag on the passed object, so
                // a void saved since the caller loaded it is still detected.
                o_YingSF_rec ord = (o_YingSF_rec)biz_YingSF_rec.Query_oByID(int_付款ID.ToString());
                if (ord.已红冲 == 1)
                    throw new Exception("该付款记录已经被红冲过!");

                // Detail rows split this payment across tickets; the condition is built by
                // appending the integer 付款记录ID to the column name.
                os_YingSF_rec_detail ss = (os_YingSF_rec_detail)biz_YingSF_rec_detail.Query_osByCond("付款记录ID=" + oRecord.付款记录ID);


                //对应每一个销售单的明细进行作废

                string str_fi = "";//财务处理
                // A payment with no detail rows is an error, so this variant only applies to
                // payments allocated against tickets.
                if (ss == null || ss.objs == null)
                    throw new Exception("根据付款ID，在付款明细表中，没有找到对应记录！");

                if (ss.objs.Length < 1)
                    throw new Exception("根据付款ID，在付款明细表中，没有找到对应记录！");

                int ind = 0;
                // Each detail row undoes its own share on the incoming ticket named by 关联票ID.
                while (ind < ss.objs.Length)
                {
                    //销售单明细
                    o_YingSF_rec_detail dRec = ss.objs[ind];

                    //获取对应的票

                    o_Piao_In sellpi = (o_Piao_In)biz_Piao_In.Query_oByID(dRec.关联票ID.ToString());
                    if (sellpi == null)
                        return "销售记录对应的票不存在，系统出错！";

                    //修改金额
                    sellpi.付款额 -= (dRec.修改金额);

                    //修改优惠额
                    sellpi.优惠额 -= (dRec.修改优惠额);

                    // Debt grows by amount plus discount because both had reduced it: with 修改金额
                    // 100 and 修改优惠额 5, 付款额 drops by 100, 优惠额 by 5 and 欠款额 rises by 105.
                    sellpi.欠款额 += (dRec.修改金额 + dRec.修改优惠额);


                    // The ticket is written back keyed by 票ID; a false result means the update did
                    // not happen.
                    if (!biz_Piao_In.Modify(sellpi, "票ID"))
                        return "更新票失败！";
                    
                    ind++;
                }

                // Builds the update text passed to Update_供应商 from the record's own totals, not
                // from the detail rows; 金额 100 and 优惠额 5 give "欠款=欠款-100，累计付款优惠5".
                str_fi = "欠款=欠款-" + oRecord.金额.ToString() + "，累计付款优惠" + oRecord.优惠额.ToString();
                // Only 预付款 payments get the extra clause, which adds 金额 back, e.g.
                // ",预收预付=预收预付+100".
                if (oRecord.付款方式 == "预付款")
                    str_fi = str_fi + ",预收预付=预收预付+" + oRecord.金额.ToString();

                if (!biz_Supplier.Update_供应商(str_fi, oRecord.单位ID.ToString()))
                    throw new Exception("更新对应供货商方出错！");


                //变更付款记录
                oRecord.已红冲 = 1;
                // Stamps the current operator from Frame.global_Set and the local time on the
                // voided record.
                oRecord.作废人员 = Frame.global_Set.sNowOperatorName;
                oRecord.作废时间 = DateTime.Now;

                // Saving is keyed by 付款记录ID; the 已红冲 flag set above is what later checks look for.
                if (!biz_YingSF_rec.Modify(oRecord, "付款记录ID"))
                    throw new Exception("对当前付款记录对应的交易退货失败!");

                // Voids the finance entries for this record ID and amount; a non-empty reply is
                // turned into an exception so the whole transaction rolls back.
                string str_错误 = Biz_Finance.Kill_FinanceRecord(oRecord.付款记录ID, oRecord.金额);
                if (str_错误.Trim() != "")
                    throw new Exception(str_错误);


                //提交作废
                Frame.Database.base_db.dbFunction.Commit();

                // Reached only after Commit; the empty string signals success.
                return "";

            }
            catch (Exception ef)
            {
                // RollBack receives the exception, and its message is returned so callers get text
                // rather than an exception.
                Frame.Database.base_db.dbFunction.RollBack(ef);
                return ef.Message;
            }
            finally
            {
            }


        }

        /// <summary>
        /// 期初付款记录作废
        /// </summary>
        /// <param name="oRecord"></param>
        /// <returns></returns>
        public static string KillRecord_付款_期初(o_YingSF_rec oRecord)
        {
            //做事务处理
            Frame.Database.base_db.dbFunction.BeginTransaction();

            try
            {
                // Opening-balance voids touch no tickets: twelve pieces alternating fixed labels
                // with the record's 金额 and 优惠额 are joined into the text passed to Update_供应商.
                string[] ss = new string[12];

                ss[0] = "期初付款记录作废，减少已付金额";
                ss[1] = oRecord.金额.ToString();
                ss[2] = "，增加期初欠款";
                ss[3] = oRecord.优惠额.ToString();
                ss[4] = "，该付款日期";
                ss[5] = oRecord.金额.ToString();
                ss[6] = "，累计付款优惠";
                ss[7] = oRecord.优惠额.ToString();
                ss[8] = "，备注：";
                ss[9] = oRecord.金额.ToString();
                ss[10] = "，累计付款优惠";
                ss[11] = oRecord.优惠额.ToString();
                string str_描述 = string.Concat(ss);

                // As in the ticket-based variant, 预付款 records append a clause adding 金额 back to
                // 预收预付.
                if (oRecord.付款方式 == "预付款")
                    str_描述 = str_描述 + ",预收预付=预收预付+" + oRecord.金额.ToString();

                //更新期初应付款
                if (!biz_Supplier.Update_供应商(str_描述, oRecord.单位ID.ToString()))
                    throw new Exception("更新对应供货商方出错！");


                //变更支出记录
                oRecord.已红冲 = 1;
                oRecord.作废人员 = Frame.global_Set.sNowOperatorName;
                oRecord.作废时间 = DateTime.Now;

                // Marked void and saved by 付能 付款记录ID, then finance entries are voided as in the
                // other variants.
                if (!biz_YingSF_rec.Modify(oRecord, "付款记录ID"))
                    throw new Exception("对当前付款记录对应的交易退货失败!");

                string str_错误 = Biz_Finance.Kill_FinanceRecord(oRecord.付款记录ID, oRecord.金额);
                if (str_错误.Trim() != "")
                    throw new Exception(str_错误);

                //提交作废
                Frame.Database.base_db.dbFunction.Commit();

                return "";

            }
            catch (Exception ef)
            {
                Frame.Database.base_db.dbFunction.RollBack(ef);
                return ef.Message;
            }
            finally
            {
            }


        }

        /// <summary>
        /// 预收预付付款记录作废
        /// </summary>
        /// <param name="oRecord"></param>
        /// <returns></returns>
        public static string KillRecord_付款_预收预付(o_YingSF_rec oRecord)
        {
            //作废付款记录,同时恢复供货商的预付款额度


            //做事务处理
            Frame.Database.base_db.dbFunction.BeginTransaction();

            try
            {
                //获取付款记录下所有详细付款
                int int_付款ID = oRecord.付款记录ID;

                o_YingSF_rec ord = (o_YingSF_rec)biz_YingSF_rec.Query_oByID(int_付款ID.ToString());
                if (ord.已红冲 == 1)
                    throw new Exception("该付款记录已经被红冲过!");


                // Only a positive 金额 is checked against the supplier with Check_供应商预付款满足使用; a
                // non-empty reply aborts through Frame.NoSendMessageException, which the catch
                // below still rolls back.
                if (oRecord.金额 > 0)
                {
                    string 使用是否合理 = Parameters.ZiLiao.供应商.Check_供应商预付款满足使用(oRecord.单位ID.ToString(), oRecord.金额);
                    if (使用是否合理 != "")
                        throw new Frame.NoSendMessageException(使用是否合理);
                }

                //更新预收预付

                if (!biz_Supplier.Update_供应商("预收预付=预收预付-" + oRecord.金额.ToString(), oRecord.单位ID.ToString()))
                    throw new Exception("更新供货商预收预付出错！");

                //变更付款记录
                oRecord.已红冲 = 1;

                // This variant saves keyed by "ID" and sets no 作废人员 or 作废时间, unlike the other two
                // payment variants.
                if (!biz_YingSF_rec.Modify(oRecord, "ID"))
                    throw new Exception("对当前付款记录对应的交易退货失败!");

                string str_错误 = Biz_Finance.Kill_FinanceRecord(oRecord.付款记录ID, oRecord.金额);
                if (str_错误.Trim() != "")
                    throw new Exception(str_错误);

                //提交作废
                Frame.Database.base_db.dbFunction.Commit();

                return "";

            }
            catch (Exception ef)
            {
                Frame.Database.base_db.dbFunction.RollBack(ef);
                return ef.Message;
            }
            finally
            {
            }


        }

        #endregion


        #region 作废收款
        #region 销售型付款记录，回退=预收预付作废

        /// <summary>
        /// 作废收款记录
        /// </summary>
        /// <param name="oRecord"></param>
        /// <returns></returns>
        public static string KillRecord_收款_应收应付(o_YingSF_rec oRecord)
        {
            //作废收款记录,同时回退对应票的收款额、优惠额和欠款额


            //做事务处理
            Frame.Database.base_db.dbFunction.BeginTransaction();

            // Mirrors the ticket-based payment void, but uses outgoing tickets (o_Piao_Out) and
            // 收款额, and updates the customer rather than the supplier.
            try
            {

                //获取付款记录下所有详细付款
                int int_付款ID = oRecord.付款记录ID;

                o_YingSF_rec ord = (o_YingSF_rec)biz_YingSF_rec.Query_oByID(int_付款ID.ToString());
                if (ord.已红冲 == 1)
                    throw new Exception("该付款记录已经被红冲过!");

                // Loads the receipt's detail rows by 付款记录ID, the same column used for payments.
                os_YingSF_rec_detail ss = (os_YingSF_rec_detail)biz_YingSF_rec_detail.Query_osByCond("付款记录ID=" + oRecord.付款记录ID);


                //对应每一个销售单的明细进行作废

                string str_fi = "";//财务处理
                if (ss == null || ss.objs == null)
                    throw new Exception("根据付款ID，在付款明细表中，没有找到对应记录！");

                if (ss.objs.Length < 1)
                    throw new Exception("根据付款ID，在付款明细表中，没有找到对应记录！");

                int ind = 0;
                while (ind < ss.objs.Length)
                {
                    //销售单明细
                    o_YingSF_rec_detail dRec = ss.objs[ind];

                    //获取对应的票

                    o_Piao_Out sellpi = (o_Piao_Out)biz_Piao_Out.Query_oByID(dRec.关联票ID.ToString());
                    if (sellpi == null)
                        return "销售记录对应的票不存在，系统出错！";

                    //修改金额
                    sellpi.收款额 -= (dRec.修改金额);

                    //修改优惠额
                    sellpi.优惠额 -= (dRec.修改优惠额);

                    // A detail row with 修改金额 80 and 修改优惠额 2 lowers 收款额 by 80 and 优惠额 by 2 and
                    // raises 欠款额 by 82.
                    sellpi.欠款额 += (dRec.修改金额 + dRec.修改优惠额);


                    if (!biz_Piao_Out.Modify(sellpi, "票ID"))
                        throw new Exception("更新票失败！");
                    
                    ind++;
                }

                // string.Concat formats the amounts just as ToString would, so 金额 80 and 优惠额 2
                // give "欠款=欠款-80，累计付款优惠2".
                str_fi = "欠款=欠款-" + string.Concat(oRecord.金额, "，累计付款优惠", oRecord.优惠额);
                // For 预收款 receipts, 金额 is subtracted from the customer's 预收预付, e.g.
                // ",预收预付=预收预付-80".
                if (oRecord.付款方式 == "预收款")
                    str_fi = str_fi + ",预收预付=预收预付-" + oRecord.金额.ToString();

                // The customer is located by 单位ID; a false result aborts and rolls back.
                if (!biz_Customer.Update_顾客(str_fi, oRecord.单位ID.ToString()))
                    throw new Exception("更新对应顾客方出错！");


                //变更付款记录
                oRecord.已红冲 = 1;
                oRecord.作废人员 = Frame.global_Set.sNowOperatorName;
                oRecord.作废时间 = DateTime.Now;

                if (!biz_YingSF_rec.Modify(oRecord, "付款记录ID"))
                    throw new Exception("对当前付款记录对应的交易退货失败!");

                string str_错误 = Biz_Finance.Kill_FinanceRecord(oRecord.付款记录ID, oRecord.金额);
                if (str_错误.Trim() != "")
                    throw new Exception(str_错误);


                //提交作废
                Frame.Database.base_db.dbFunction.Commit();

                return "";

            }
            catch (Exception ef)
            {
                Frame.Database.base_db.dbFunction.RollBack(ef);
                return ef.Message;
            }
            finally
            {
            }


        }

        /// <summary>
        /// 期初收款记录作废
        /// </summary>
        /// <param name="oRecord"></param>
        /// <returns></returns>
        public static string KillRecord_收款_期初(o_YingSF_rec oRecord)
        {
            //做事务处理
            Frame.Database.base_db.dbFunction.BeginTransaction();

            try
            {
                // Same twelve-piece description as the opening-balance payment void, with receipt
                // wording, passed to Update_顾客.
                string[] ss = new string[12];
                ss[0] = "期初收款记录作废，减少已收金额";
                ss[1] = oRecord.金额.ToString();
                ss[2] = "，增加期初欠款";
                ss[3] = oRecord.优惠额.ToString();
                ss[4] = "，该收款日期";
                ss[5] = oRecord.金额.ToString();
                ss[6] = "，累计付款优惠";
                ss[7] = oRecord.优惠额.ToString();
                ss[8] = "，备注：";
                ss[9] = oRecord.金额.ToString();
                ss[10] = "，累计付款优惠";
                ss[11] = oRecord.优惠额.ToString();
                string str_信息 = string.Concat(ss);

                // 预收款 receipts also subtract 金额 from the customer's 预收预付.
                if (oRecord.付款方式 == "预收款")
                    str_信息 = str_信息 + ",预收预付=预收预付-" + oRecord.金额.ToString();

                //更新期初应收款
                if (!biz_Customer.Update_顾客(str_信息, oRecord.单位ID.ToString()))
                    return "更新对应顾客信息出错！";

                //变更支出记录
                oRecord.已红冲 = 1;
                oRecord.作废人员 = Frame.global_Set.sNowOperatorName;
                oRecord.作废时间 = DateTime.Now;

                if (!biz_YingSF_rec.Modify(oRecord, "付款记录ID"))
                    return "对当前付款记录对应的交易退货失败!";

                // Finance entries are voided last, so a failure here still undoes the customer and
                // record updates through the catch.
                string str_错误 = Biz_Finance.Kill_FinanceRecord(oRecord.付款记录ID, oRecord.金额);
                if (str_错误.Trim() != "")
                    throw new Exception(str_错误);

                //提交作废
                Frame.Database.base_db.dbFunction.Commit();

                return "";

            }
            catch (Exception ef)
            {
                Frame.Database.base_db.dbFunction.RollBack(ef);
                return ef.Message;
            }
            finally
            {
            }


        }

        /// <summary>
        /// 预收预付收款记录作废
        /// </summary>
        /// <param name="oRecord"></param>
        /// <returns></returns>
        public static string KillRecord_收款_预收预付(o_YingSF_rec oRecord)
        {
            //作废收款记录,同时恢复客户的预收款额度


            //做事务处理
            Frame.Database.base_db.dbFunction.BeginTransaction();

            try
            {
                //获取付款记录下所有详细付款
                int int_付款ID = oRecord.付款记录ID;

                o_YingSF_rec ord = (o_YingSF_rec)biz_YingSF_rec.Query_oByID(int_付款ID.ToString());
                if (ord.已红冲 == 1)
                    throw new Exception("该付款记录已经被红冲过!");


                // Only a positive 金额 is checked with Check_顾客预收款满足使用; here a non-empty reply is
                // thrown as a plain Exception and rolled back below.
                if (oRecord.金额 > 0)
                {
                    string 使用是否合理 = Parameters.ZiLiao.顾客.Check_顾客预收款满足使用(oRecord.单位ID.ToString(), oRecord.金额);
                    if (使用是否合理 != "")
                        throw new Exception(使用是否合理);
                }

                //更新预收预付

                if (!biz_Customer.Update_顾客("预收预付=预收预付-" + oRecord.金额.ToString(), oRecord.单位ID.ToString()))
                    throw new Exception("更新对应顾客信息出错！");

                //变更付款记录
                oRecord.已红冲 = 1;

                // Like the supplier prepayment variant, saving is keyed by "ID" and no operator or
                // time is stamped.
                if (!biz_YingSF_rec.Modify(oRecord, "ID"))
                    throw new Exception("对当前付款记录对应的交易退货失败!");

                string str_错误 = Biz_Finance.Kill_FinanceRecord(oRecord.付款记录ID, oRecord.金额);
                if (str_错误.Trim() != "")
                    throw new Exception(str_错误);

                //提交作废
                Frame.Database.base_db.dbFunction.Commit();

                // The empty string is returned only after Commit; every error path returns the
                // exception message instead.
                return "";

            }
            catch (Exception ef)
            {
                Frame.Database.base_db.dbFunction.RollBack(ef);
                return ef.Message;
            }
            finally
            {
            }


        }
        #endregion

        #endregion
    }
}
