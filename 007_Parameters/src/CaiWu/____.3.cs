/*
 * Records a payment to a supplier against one or more purchase-in invoices inside one database
 * transaction. A payment header is built and saved first, which yields its ID. Each invoice is
 * then checked, its amounts are updated, and a detail row linked to that ID is written. After
 * that, the supplier's payable (and prepayment, if used) is reduced and a finance record is saved.
 * Any exception rolls all of this back and is returned in strMsg.
 */
using System;

namespace Parameters.CaiWu
{
    /// <summary>
    /// 针对采购付款操作的参数模块
    /// </summary>
    public static class 采购付款
    {
        /// <summary>
        /// 供应商付款
        /// </summary>
        /// <param name="stru_收款信息"></param>
        public static stru_付款返回 Save_Transact_供应商_对采购票收款(stru_付款参数集 stru_收款信息)
        {
            stru_付款返回 stru_result = new stru_付款返回();
            Frame.Database.DBConnect db = Frame.Database.base_db.dbFunction;
            // The transaction starts before any write so the header, invoices, details and
            // supplier update commit or roll back together.
            db.BeginTransaction();
            try
            {
                // Add sets this through ref; the detail rows and the finance record both link to
                // it.
                int i付款记录ID = 0;

                //1.获取付款记录；
                o_YingSF_rec o_rec = Parameters.KuCun.库存管理.get_YingSF_rec(stru_收款信息);

                //保存付款总记录
                if (!biz_YingSF_rec.Add(o_rec, ref i付款记录ID))
                {
                    throw new Exception("写入付款记录失败！");
                }
                // This runs after the header is saved, so an empty list throws and the header
                // write is rolled back too.
                if (stru_收款信息.票付款明细.Length < 1)
                {
                    throw new Exception("付款记录明细为空！");
                }

                foreach (stru_单票付款信息 stru in stru_收款信息.票付款明细)
                {
                    o_Piao_In o_piao = (o_Piao_In)biz_Piao_In.Query_oByID(stru.票ID.ToString());//获取票据；
                    if (o_piao.票状态 != "入库")
                    {
                        throw new Exception(o_piao.票号 + "不是入库状态！");
                    }
                    if (o_piao.供应商ID != stru_收款信息.顾客或供应商ID)
                    {
                        throw new Exception(o_piao.票号 + "与客户对应不上！");
                    }

                    //2.记录票的付款记录及状态。
                    o_piao.付款额 = o_piao.付款额 + stru.付款额;
                    o_piao.优惠额 = o_piao.优惠额 + stru.优惠额;
                    // Example: owing 1000, paying 600 with discount 50, leaves 350 owing.
                    o_piao.欠款额 = o_piao.欠款额 - stru.付款额 - stru.优惠额;
                    if (!biz_Piao_In.Modify(o_piao, "付款额,优惠额,欠款额"))
                    {
                        throw new Exception("修改票失败！");
                    }

                    //3.记录付款详细记录
                    o_YingSF_rec_detail o_detail = new o_YingSF_rec_detail();
                    o_detail.付款记录ID = i付款记录ID;
                    o_detail.关联票ID = stru.票ID;
                    o_detail.修改金额 = stru.付款额;
                    o_detail.修改优惠额 = stru.优惠额;
                    if (!biz_YingSF_rec_detail.Add(o_detail))
                    {
                        throw new Exception("写入付款详细记录失败！");
                    }
                }

                // Example: 金额 500 and 优惠额 20 give "应付额=应付额-(520)".
                string str_修改内容 = "应付额=应付额-(" + (stru_收款信息.金额 + stru_收款信息.优惠额).ToString() + ")";
                if (stru_收款信息.使用预付款)
                {
                    string str_err = Parameters.ZiLiao.供应商.Check_供应商预付款满足使用(stru_收款信息.顾客或供应商ID.ToString(), stru_收款信息.金额);
                    if (str_err != "") throw new Frame.NoSendMessageException(str_err);

                    // Only the cash amount is taken from the prepayment; the discount is not.
                    str_修改内容 = str_修改内容 + ",预付款=预付款-(" + stru_收款信息.金额.ToString() + ")";
                }

                //修改供应商信息。
                if (!biz_Supplier.Update_供应商(str_修改内容, stru_收款信息.顾客或供应商ID.ToString()))
                {
                    throw new Exception("付款记录完成，修改供应商预付款信息失败!");
                }
                Biz_Finance.Save_FinanceRecord(stru_收款信息, i付款记录ID);

                stru_result.Int_付款记录ID = i付款记录ID;
                stru_result.strMsg = "";
                db.Commit();
            }
            catch (Exception err)
            {
                db.RollBack(err);
                // Callers detect failure by a non-empty strMsg; Int_付款记录ID keeps its default of 0.
                stru_result.strMsg = err.Message;
            }
            return stru_result;
        }
    }
}
