/*
 * Records a customer's payment against one or more sales slips inside a single database
 * transaction. The outer method opens the transaction and calls the worker. On success it commits
 * and returns the new payment record ID with an empty message. Any exception from the worker rolls
 * the transaction back and returns that exception's message with ID 0. The worker inserts the
 * payment record, then checks and updates each slip and links a detail row to it. It then adjusts
 * the customer's balances and saves a finance record.
 */
using System;

namespace Parameters.CaiWu
{
    /// <summary>
    /// 销售回款：抛出异常、保存参数
    /// </summary>
    public static class 销售收款
    {
        /// <summary> 对销售票付款 </summary>
        public static stru_付款返回 Save_Transact_顾客_对销售票付款(stru_付款参数集 stru_付款信息)
        {
            stru_付款返回 stru_Return = new stru_付款返回();
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                int pay_id = 0;
                // The worker signals every failure by throwing, so this catch is the only failure
                // path.
                do_对销售票付款_直接抛出异常(stru_付款信息, ref pay_id);
                Frame.Database.base_db.dbFunction.Commit();

                stru_Return.strMsg = "";
                stru_Return.Int_付款记录ID = pay_id;
                return stru_Return;
            }
            catch (Exception ex)
            {
                Frame.Database.base_db.dbFunction.RollBack(ex);
                stru_Return.strMsg = ex.Message;
                // A zero ID plus a non-empty message tells callers the payment was not saved.
                stru_Return.Int_付款记录ID = 0;
                return stru_Return;
            }
        }

        /// <summary> 对销售票付款：客户预付款、财务记录 </summary>
        /// <param name="stru_付款信息">付款参数集</param>
        /// <param name="i_付款记录ID">付款记录ID</param>
        public static void do_对销售票付款_直接抛出异常(stru_付款参数集 stru_付款信息, ref int i_付款记录ID)
        {
            o_YingSF_rec stru_记录 = Parameters.KuCun.库存管理.get_YingSF_rec(stru_付款信息);
            i_付款记录ID = 0;
            // Add fills i_付款记录ID through ref, and every detail row below is linked to that ID.
            if (!biz_YingSF_rec.Add(stru_记录, ref i_付款记录ID))
            {//添加财务应收付记录
                throw new Exception("增加记录时发生错误！");
            }
            // An empty detail array throws only after the record insert, and the caller's rollback
            // undoes that insert.
            if (stru_付款信息.票付款明细.Length < 1)
            {
                throw new Exception("没有票付款明细！");
            }
            stru_单票付款信息[] arrDetail = stru_付款信息.票付款明细;
            stru_单票付款信息 stru_detail;
            for (int i = 0; i < arrDetail.Length; i++)
            {
                stru_detail = arrDetail[i];
                //销售票回款
                o_Piao_Out stru_Piao = biz_Piao_Out.Query_oByID(stru_detail.票ID.ToString());
                // A slip is accepted only in the 销售出库 state and only if it belongs to the paying
                // customer.
                if (stru_Piao.票状态 != "销售出库")
                {
                    throw new Exception(stru_Piao.票号 + "票状态异常！");
                }
                if (stru_Piao.顾客ID != stru_付款信息.顾客或供应商ID)
                {
                    throw new Exception(stru_Piao.票号 + "票异常！不属于该客户！");
                }
                stru_Piao.收款额 += stru_detail.付款额;
                stru_Piao.优惠额 += stru_detail.优惠额;
                // The discount also reduces what is owed: 欠款额 500, 付款额 300 and 优惠额 20 leave 180.
                stru_Piao.欠款额 = (stru_Piao.欠款额 - stru_detail.付款额) - stru_detail.优惠额;
                // Only the three listed columns are written back.
                if (!biz_Piao_Out.Modify(stru_Piao, "收款额,优惠额,欠款额"))
                {
                    throw new Exception("修改票数据失败！");
                }
                //添加票付款明细记录
                o_YingSF_rec_detail stru_detail_转账 = new o_YingSF_rec_detail();
                stru_detail_转账.付款记录ID = i_付款记录ID;
                stru_detail_转账.关联票ID = stru_detail.票ID;
                stru_detail_转账.修改金额 = stru_detail.付款额;
                stru_detail_转账.修改优惠额 = stru_detail.优惠额;
                if (!biz_YingSF_rec_detail.Add(stru_detail_转账))
                {
                    throw new Exception("添加票付款明细记录失败！");
                }
            }
            string strOtherMessage = "金额：" + stru_记录.金额.ToString() + "，优惠额：" + stru_记录.优惠额.ToString();
            int i_顾客ID = stru_付款信息.顾客或供应商ID;
            #region 使用客户预付款
            if (stru_付款信息.使用预付款)
            {
                // An empty string means the prepayment covers 金额, and any other text is thrown as
                // the error.
                string strCheck = Parameters.ZiLiao.顾客.Check_顾客预收款满足使用(i_顾客ID.ToString(), stru_记录.金额);
                if (strCheck != "")
                {
                    throw new Exception(strCheck);
                }
                strOtherMessage = strOtherMessage + "，使用预付款：" + stru_记录.金额.ToString();
            }
            #endregion
            //● 更改客户数据: 应收额 drops as the slips' 欠款额 did; paid from the prepayment, 预收款 drops by 金额
            string str_修改值 = "应收额=应收额-(" + (stru_记录.金额 + stru_记录.优惠额).ToString() + ")";
            // With 金额 300 and 优惠额 20 the update text is 应收额=应收额-(320), and using prepayment
            // appends ,预收款=预收款-(300).
            if (stru_付款信息.使用预付款) str_修改值 += ",预收款=预收款-(" + stru_记录.金额.ToString() + ")";
            if (!biz_Customer.Update_顾客(str_修改值, i_顾客ID.ToString()))
            {
                throw new Exception("更改顾客预付款失败！");
            }
            //添加财务记录
            Biz_Finance.Save_FinanceRecord(stru_付款信息, i_付款记录ID);
        }
    }
}
