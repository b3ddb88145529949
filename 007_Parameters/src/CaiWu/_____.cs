/*
 * Records settlement of a customer's or supplier's opening balance, inside one database
 * transaction on the shared base_db.dbFunction connection. Each method builds a receivable/payable
 * row from the parameter set, adds it, and then updates the customer or supplier's balance columns
 * through a text fragment of assignments. If prepayment is used, the balance must cover the
 * amount, and the prepayment is reduced too. A finance record linked to the new row's ID is
 * written, and then the transaction commits. Any exception rolls back and comes back as strMsg in
 * the result struct rather than being thrown.
 */
using System;
using Frame;
using Frame.Database;
using Parameters.KuCun;
using Parameters.ZiLiao;

namespace Parameters.CaiWu
{
    /// <summary>
    /// 期初收付款
    /// </summary>
    public static class 期初收付款
    {
        /// <summary>
        /// 顾客期初欠款收款
        /// </summary>
        public static stru_付款返回 Save_Transact_顾客_收期初欠款(stru_付款参数集 stru_期初信息)
        {
            // The result struct is returned on both the success and the failure path, so callers
            // check strMsg instead of catching.
            stru_付款返回 stru = new stru_付款返回();

            ((DBConnect)base_db.dbFunction).BeginTransaction();

            try
            {
                // Add fills i付款记录ID through ref; the same ID links the finance record and is
                // returned to the caller.
                o_YingSF_rec o = (o_YingSF_rec)Parameters.KuCun.库存管理.get_YingSF_rec(stru_期初信息);
                int i付款记录ID = 0;

                if (biz_YingSF_rec.Add(o, ref i付款记录ID))
                {
                    //期初 received and discounted; 期初欠款额 and 应收额 drop by both
                    string[] str_msg = new string[12];
                    // With 金额 100 and 优惠额 5 this becomes
                    // "期初已收额=期初已收额+100,期初优惠额=期初优惠额+5,期初欠款额=期初欠款额-(100)-(5),应收额=应收额-(100)-(5)". The
                    // parentheses keep a negative amount such as -100 valid as -(-100).
                    str_msg[0] = "期初已收额=期初已收额+";
                    str_msg[1] = o.金额.ToString();
                    str_msg[2] = ",期初优惠额=期初优惠额+";
                    str_msg[3] = o.优惠额.ToString();
                    str_msg[4] = ",期初欠款额=期初欠款额-(";
                    str_msg[5] = o.金额.ToString();
                    str_msg[6] = ")-(";
                    str_msg[7] = o.优惠额.ToString();
                    str_msg[8] = "),应收额=应收额-(";
                    str_msg[9] = o.金额.ToString();
                    str_msg[10] = ")-(";
                    str_msg[11] = o.优惠额.ToString() + ")";

                    string str_value = string.Concat(str_msg);

                    if (stru_期初信息.使用预付款)
                    {
                        // A non-empty message from the check means the prepayment cannot cover 金额.
                        string str_check = Parameters.ZiLiao.顾客.Check_顾客预收款满足使用(stru_期初信息.顾客或供应商ID.ToString(), o.金额);
                        if (str_check != "")
                        {
                            // Throwing here goes to the catch, which rolls back the row already
                            // added by Add.
                            throw new Exception(str_check);
                        }

                        // Only 金额 is taken from the prepayment; 优惠额 is not deducted from it.
                        str_value = str_value + ",预收款=预收款-(" + o.金额.ToString() + ")";
                    }

                    // A failed update of the customer's balances aborts the whole transaction.
                    if (!biz_Customer.Update_顾客(str_value, stru_期初信息.顾客或供应商ID.ToString()))
                    {
                        throw new Exception("修改会员资料错误");
                    }

                    //写财务记录
                    Biz_Finance.Save_FinanceRecord(stru_期初信息, i付款记录ID);
                }
                else
                {
                    throw new Exception("保存应收款失败");
                }

                ((DBConnect)base_db.dbFunction).Commit();

                // An empty strMsg together with a nonzero ID marks success.
                stru.strMsg = "";
                stru.Int_付款记录ID = i付款记录ID;
            }
            catch (Exception ex)
            {
                ((DBConnect)base_db.dbFunction).RollBack(ex);

                // The ID is cleared so a caller cannot use the ID of a rolled-back row.
                stru.strMsg = ex.Message;
                stru.Int_付款记录ID = 0;
            }

            return stru;
        }

        /// <summary>
        /// 供应商应付款付款
        /// </summary>
        public static stru_付款返回 Save_Transact_供应商_付期初欠款(stru_付款参数集 stru_期初信息)
        {
            // Same flow as the customer method, applied to the supplier's 期初已付额 and 应付额 columns
            // and the supplier prepayment.
            stru_付款返回 stru = new stru_付款返回();

            ((DBConnect)base_db.dbFunction).BeginTransaction();

            try
            {
                o_YingSF_rec o = (o_YingSF_rec)Parameters.KuCun.库存管理.get_YingSF_rec(stru_期初信息);

                int i付款记录ID = 0;

                if (biz_YingSF_rec.Add(o, ref i付款记录ID))
                {
                    //期初 paid and discounted; 期初欠款额 and 应付额 drop by both
                    string[] str_msg = new string[12];
                    str_msg[0] = "期初已付额=期初已付额+";
                    str_msg[1] = o.金额.ToString();
                    str_msg[2] = ",期初优惠额=期初优惠额+";
                    str_msg[3] = o.优惠额.ToString();
                    str_msg[4] = ",期初欠款额=期初欠款额-(";
                    str_msg[5] = o.金额.ToString();
                    str_msg[6] = ")-(";
                    str_msg[7] = o.优惠额.ToString();
                    str_msg[8] = "),应付额=应付额-(";
                    str_msg[9] = o.金额.ToString();
                    str_msg[10] = ")-(";
                    str_msg[11] = o.优惠额.ToString() + ")";

                    string str_value = string.Concat(str_msg);

                    if (stru_期初信息.使用预付款)
                    {
                        string str_check = Parameters.ZiLiao.供应商.Check_供应商预付款满足使用(stru_期初信息.顾客或供应商ID.ToString(), o.金额);
                        if (str_check != "")
                        {
                            // NoSendMessageException is still caught by the general catch below,
                            // so rollback and strMsg behave as for any other exception.
                            throw new NoSendMessageException(str_check);
                        }

                        // Only the paid 金额 is taken from the supplier's prepayment, not the
                        // discount.
                        str_value = str_value + ",预付款=预付款-(" + o.金额.ToString() + ")";
                    }

                    if (!biz_Supplier.Update_供应商(str_value, stru_期初信息.顾客或供应商ID.ToString()))
                    {
                        throw new Exception("修改会员资料错误");
                    }

                    //写财务记录
                    Biz_Finance.Save_FinanceRecord(stru_期初信息, i付款记录ID);
                }
                else
                {
                    throw new Exception("保存应收款失败");
                }

                // The ID is assigned before Commit, and the catch below does not clear it.
                stru.Int_付款记录ID = i付款记录ID;
                stru.strMsg = "";

                ((DBConnect)base_db.dbFunction).Commit();
            }
            catch (Exception ex)
            {
                ((DBConnect)base_db.dbFunction).RollBack(ex);

                // Int_付款记录ID is left at whatever the try block had set.
                stru.strMsg = ex.Message;
            }

            return stru;
        }
    }
}
