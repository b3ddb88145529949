/*
 * Records customer advance receipts and supplier advance payments. Each path builds an
 * o_YingSF_rec record from the payment parameters and adds it to get a payment record ID. When the
 * amount is negative it checks the balance, then adjusts the customer or supplier balance and
 * saves a finance record under that ID. The customer steps sit in save_顾客_预收款, which opens no
 * transaction and signals failure by returning a non-empty message, and Save_Transact_顾客_预收款 wraps
 * it in a transaction. The supplier method runs the same steps inline. On failure the transaction
 * is rolled back and the returned struct carries the message with ID 0.
 */
namespace Parameters.CaiWu
{
    using System;
    using ZiLiao;
    using Frame;
    using Frame.Database;
using KuCun;
using System.Runtime.CompilerServices;
    /// <summary>
    /// 预付款预收款
    /// </summary>
    public static class 预收预付
    {
        /// <summary>
        /// 顾客
        /// </summary>
        /// <param name="stru_预收信息"></param>
        /// <param name="i_付款记录ID"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string save_顾客_预收款(stru_付款参数集 stru_预收信息, ref int i_付款记录ID)
        {
            o_YingSF_rec rec = KuCun.库存管理.get_YingSF_rec(stru_预收信息);

            // Add fills i_付款记录ID, which the finance record uses later. The record is added before
            // the balance check, so if a later step fails only the caller's rollback removes it.
            if (!biz_YingSF_rec.Add(rec, ref i_付款记录ID))
            {
                return get_文本(61048);
            }

            // A negative amount draws on the stored balance. For example, 金额 -50 checks that 50 is
            // available, and a non-empty reply is the message to return.
            if (stru_预收信息.金额 < 0)
            {
                string str_顾客余额 = 顾客.Check_顾客预收款满足使用(stru_预收信息.顾客或供应商ID.ToString(), stru_预收信息.金额 * -1);
                if (str_顾客余额 != "")
                {
                    return str_顾客余额;
                }
            }

            // The update text is a looked-up prefix followed by the signed amount, so -50 appends
            // "-50".
            if (!biz_Customer.Update_顾客(get_文本(316546) + stru_预收信息.金额.ToString(), stru_预收信息.顾客或供应商ID.ToString()))
            {
                return "更新顾客账户余额出错，请重试！";
            }

            Biz_Finance.Save_FinanceRecord(stru_预收信息, i_付款记录ID);

            return "";
        }


        /// <summary>
        /// 顾客
        /// </summary>
        /// <param name="stru_预收信息"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static stru_付款返回 Save_Transact_顾客_预收款(stru_付款参数集 stru_预收信息)
        {
            stru_付款返回 str_return;
            str_return = new stru_付款返回();
            //--启用事务
            Frame.Database.base_db.dbFunction.BeginTransaction();

            try
            {
                int i_付款记录ID = 0;
                string str_错误 = save_顾客_预收款(stru_预收信息, ref i_付款记录ID);
                // A returned message becomes an exception so that the catch rolls back everything
                // save_顾客_预收款 wrote.
                if (!string.IsNullOrEmpty(str_错误))
                {
                    throw new System.Exception(str_错误);
                }
                str_return.strMsg = "";

                Frame.Database.base_db.dbFunction.Commit();
                str_return.Int_付款记录ID = i_付款记录ID;
                return str_return;
            }
            catch (System.Exception ex)
            {
                Frame.Database.base_db.dbFunction.RollBack(ex);
                str_return.strMsg = ex.Message;
                // The ID is reset to 0 because the record it named was rolled back.
                str_return.Int_付款记录ID = 0;
                return str_return ;
            }
        }


        /// <summary>
        /// 供应商
        /// </summary>
        /// <param name="stru_预付信息"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static stru_付款返回 Save_Transact_供应商_预付款(stru_付款参数集 stru_预付信息)
        {
            stru_付款返回 str_return;
            str_return = new stru_付款返回();
            //--启用事务
            Frame.Database.base_db.dbFunction.BeginTransaction();

            try
            {

                o_YingSF_rec rec = KuCun.库存管理.get_YingSF_rec(stru_预付信息);

                int i付款记录ID = 0;
                if (!biz_YingSF_rec.Add(rec, ref i付款记录ID))
                {
                    throw new System.Exception(get_文本(61048));
                }

                if (stru_预付信息.金额 < 0)
                {
                    string str_供应商余额 = 供应商.Check_供应商预付款满足使用(stru_预付信息.顾客或供应商ID.ToString(), stru_预付信息.金额 * -1);
                    if (str_供应商余额 != "")
                    {
                        // NoSendMessageException is caught below like any other exception, so it
                        // still rolls back and its message is returned.
                        throw  new Frame.NoSendMessageException(str_供应商余额);

                    }
                }

                if (!biz_Supplier.Update_供应商(get_文本(316612) + stru_预付信息.金额.ToString(), stru_预付信息.顾客或供应商ID.ToString()))
                {
                    throw new System.Exception("更新供应商账户余额出错，请重试！");
                }

                Biz_Finance.Save_FinanceRecord(stru_预付信息, i付款记录ID);
                str_return.strMsg = "";

                Frame.Database.base_db.dbFunction.Commit();
                str_return.Int_付款记录ID = i付款记录ID;
                return str_return;
            }
            catch (System.Exception ex)
            {
                // Rollback undoes the added record and any balance update made before the failure.
                Frame.Database.base_db.dbFunction.RollBack(ex);
                str_return.strMsg = ex.Message;
                str_return.Int_付款记录ID = 0;
                return str_return;
            }
        }

        /// <summary>
        /// Returns the text stored under the given ID, cast to string. It supplies the error
        /// messages and the balance update prefixes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string get_文本(int i_文本ID)
        {
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(i_文本ID);
        }
    }
}
