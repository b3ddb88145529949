/*
 * Records customer point movements: redemptions or adjustments entered by an operator, and points
 * converted to cash on a sales ticket. Both methods load the customer, build an o_JiFen_DuiXian
 * record with a signed 消耗积分, apply that value to the stored 积分 through Update_顾客, read the
 * customer back to fill 积分余额, then add the record. An empty string return means no error.
 */
using System;
using System.Windows.Forms;
using Frame;


namespace Parameters.XiaoShou
{
    public static class 积分
    {
        /// <summary>
        /// Returns an empty string on success and also when the operator cancels; otherwise an
        /// error message. strType picks the sign: "JiFen_DuiXian" negates dXiaoHaoJiFen,
        /// "JiFen_TiaoZheng" keeps it as given.
        /// </summary>
        public static string SaveJiFenDuiHuan(string sCustomerID, string sDuiXianShangpin, decimal dXiaoHaoJiFen, string sRemark, string strType)
        {
            o_Customer bCustomer;

            o_JiFen_DuiXian bJiFen_DuiXian;


            #region 有效性检查

            if (sCustomerID == "")
            {
                return "顾客不正确";
            }

            //读取顾客
            bCustomer = (o_Customer)biz_Customer.Query_oByID(sCustomerID);

            if (bCustomer == null)
            {
                return "顾客不正确";
            }
            #endregion


            bJiFen_DuiXian = new o_JiFen_DuiXian();
            bJiFen_DuiXian.操作员 = Frame.global_Set.sNowOperatorName;
            bJiFen_DuiXian.兑现商品ID = 0;
            bJiFen_DuiXian.日期 = System.DateTime.Now.Date;
            bJiFen_DuiXian.顾客ID = bCustomer.顾客ID;
            bJiFen_DuiXian.兑现商品 = sDuiXianShangpin;

            // Example: redeeming 50 with "JiFen_DuiXian" stores -50; an adjustment of -20 lowers
            // the balance and 20 raises it.
            if (strType == "JiFen_DuiXian")
            {
                bJiFen_DuiXian.消耗积分 = -dXiaoHaoJiFen;
            }
            else if (strType == "JiFen_TiaoZheng")
            {
                bJiFen_DuiXian.消耗积分 = dXiaoHaoJiFen;
            }

            bJiFen_DuiXian.备注 = sRemark;
            bJiFen_DuiXian.积分兑现或积分调整 = strType;


            //余额非负性检查
            if (bCustomer.积分 + bJiFen_DuiXian.消耗积分 < 0)
            {
                // Reached before any write, e.g. a balance of 30 with a redemption of -50 gives
                // -20.
                return "积分余额不足，交易无法完成";
            }


            if (strType == "JiFen_DuiXian")
            {
                // Dialogs appear only when global_Set.isApp is false; cancelling returns before
                // anything is written.
                if (Frame.global_Set.isApp == false)
                //M 调用xml中，不提示积分信息
                {
                    if (MessageBox.Show("积分兑现只适合兑现顾客大额的积分，这笔交易不能被顾客积分折现金额冲账，确认要兑现积分？", "信息", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return "";
                    }
                }
            }
            else if (strType == "JiFen_TiaoZheng")
            {
                if (!Frame.global_Set.isApp)
                {
                    if (MessageBox.Show("确认要调整积分吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return "";
                    }
                }
            }


            //事务处理
            try
            {
                // The balance update, re-read and record insert share this transaction, so a
                // failure at any step also undoes the balance change.
                Frame.Database.base_db.dbFunction.BeginTransaction();


                //修改积分帐户
                if (biz_Customer.Update_顾客("积分=积分+" + bJiFen_DuiXian.消耗积分.ToString(), sCustomerID) == false)
                {
                    throw new Exception("更新顾客积分帐户时发生异常");
                }

                // Reloaded so 积分余额 and the second check use the balance actually stored after the
                // update.
                bCustomer = (o_Customer)biz_Customer.Query_oByID(sCustomerID);

                bJiFen_DuiXian.积分余额 = bCustomer.积分;


                //余额非负性检查
                if (bJiFen_DuiXian.积分余额 < 0)
                {
                    throw new Exception("积分余额不足，交易无法完成");
                }



                if (biz_JiFen_DuiXian.Add(bJiFen_DuiXian) == false)
                {
                    throw new Exception("生成积分对现记录时发生异常");
                }


                Frame.Database.base_db.dbFunction.Commit();
            }
            catch (Exception e)
            {
                // Exceptions thrown above are rolled back and returned as the message instead of
                // propagating.
                Frame.Database.base_db.dbFunction.RollBack(e);

                return e.Message;
            }

            return "";
        }


        /// <summary>
        /// Returns a message for a bad customer or too few points before writing, but throws once
        /// writing has begun.
        /// </summary>
        public static string SaveJiFenZheXian(int int_CustomerID, decimal deci_积分折现金额, int 销售票ID)
        {
            o_Customer bCustomer;

            o_JiFen_DuiXian bJiFen_DuiXian;


            #region 有效性检查

            if (int_CustomerID < 1)
            {
                return "顾客不正确";
            }


            //读取顾客
            bCustomer = (o_Customer)biz_Customer.Query_oByID(int_CustomerID.ToString());

            if (bCustomer == null)
            {
                return "顾客不正确";
            }


            decimal deciZhe;

            deciZhe = (decimal)Frame.global_Set.JiFen_ZheXian;


            // Points deducted are the cash amount times global_Set.JiFen_ZheXian: 5 with a factor
            // of 100 deducts 500.
            deciZhe = deci_积分折现金额 * deciZhe;   //折现后的金额


            //积分余额检查
            if (bCustomer.积分 - deciZhe < 0)
            {
                return "积分余额不足，交易无法完成";
            }

            #endregion


            bJiFen_DuiXian = new o_JiFen_DuiXian();

            bJiFen_DuiXian.顾客ID = int_CustomerID;
            bJiFen_DuiXian.操作员 = Frame.global_Set.sNowOperatorName;
            bJiFen_DuiXian.兑现商品ID = 0;
            bJiFen_DuiXian.日期 = System.DateTime.Now.Date;
            // Stored negative so the "积分=积分+" update expression subtracts it, appending -500 in
            // the example above.
            bJiFen_DuiXian.消耗积分 = -deciZhe;
            bJiFen_DuiXian.备注 = "系统自动添加: 积分折现" + deci_积分折现金额.ToString() + "分";
            bJiFen_DuiXian.积分兑现或积分调整 = "积分折现";
            bJiFen_DuiXian.销售票ID = 销售票ID;


            //修改积分帐户
            if (biz_Customer.Update_顾客("积分=积分+" + bJiFen_DuiXian.消耗积分.ToString(), int_CustomerID.ToString()) == false)
            {
                throw new Exception("更新顾客积分帐户时发生异常");
            }

            bCustomer = (o_Customer)biz_Customer.Query_oByID(int_CustomerID.ToString());

            bJiFen_DuiXian.积分余额 = bCustomer.积分;


            //余额非负性检查
            if (bJiFen_DuiXian.积分余额 < 0)
            {
                throw new Exception("积分余额不足，交易无法完成");
            }


            if (biz_JiFen_DuiXian.Add(bJiFen_DuiXian) == false)
            {
                throw new Exception("生成积分对现记录时发生异常");
            }


            return "";
        }
    }
}
