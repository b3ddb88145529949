/*
 * Computes a selling price or discount factor for a goods item, an inbound price, and low-price
 * warning text, reading its pricing options from Frame.global_Set. Compute_销售价格 loads the goods
 * and customer, then hands off to Compute_售价. Compute_售价 tries a special price, then a stored
 * history price, then picks the discount path or the selected-price path by price scheme, and
 * otherwise returns 零售价. The discount rule string decides whether the goods discount, the
 * customer-type discount or the lower of the two wins. The two check methods return the item name
 * plus a line break when a sale price breaks a limit, and an empty string otherwise.
 */
using System.Text;

namespace Parameters.ShangPin
{
    public static class 售价
    {
        /// <summary>
        /// Returns a multiplier rather than a price. It returns 1 when the configured scheme does
        /// not equal the discount scheme constant, or when no rule yields a non-zero discount; a
        /// zero discount value is treated as not set.
        /// </summary>
        public static decimal return_折扣(o_Goods oGoods, o_Customer oCustomer)
        {
            if (Frame.global_Set.is_售价方案 != new UTF8Encoding().GetString(new byte[] { 230, 138, 152, 230, 137, 163 })) return 1;
            string str_折扣规则 = Frame.global_Set.str_折扣规则;
            decimal d_折扣 = oGoods.商品折扣;
            // Stays 0 when there is no customer, the customer's type ID is not above 0, or the
            // type lookup returns null, so the customer-based branches below fall through.
            decimal d_顾客折扣 = 0;

            if (oCustomer != null)
            {
                if (oCustomer.顾客类型ID > 0)
                {
                    o_CustomerType oT = biz_CustomerType.Query_oByID(oCustomer.顾客类型ID.ToString()) as o_CustomerType;
                    if (oT != null)
                    {
                        d_顾客折扣 = oT.折扣;
                    }
                }
            }
            if (str_折扣规则 == new UTF8Encoding().GetString(new byte[] { 230, 178, 161, 230, 156, 137, 230, 138, 152, 230, 137, 163, 232, 167, 132, 229, 136, 153, 44, 233, 187, 152, 232, 174, 164, 238, 128, 128, 44 }))
            {
                if (d_折扣 != 0) return d_折扣;

            }
            if (str_折扣规则 == new UTF8Encoding().GetString(new byte[] { 233, 187, 152, 232, 174, 164, 233, 106, 152, 229, 186, 166, 49, 46, 48, 238, 128, 128, 44 }))
            {
                if (d_顾客折扣 != 0) return d_顾客折扣;
            }
            if (str_折扣规则 == new UTF8Encoding().GetString(new byte[] { 229, 175, 185, 229, 156, 168, 229, 186, 147, 227, 128, 128, 44 }))
            {
                // Under this rule two non-zero factors compete and the smaller wins; for example,
                // goods 0.9 and customer type 0.85 return 0.85.
                if (d_折扣 != 0 && d_顾客折扣 != 0)
                    return d_折扣 < d_顾客折扣 ? d_折扣 : d_顾客折扣;
                if (d_折扣 != 0) return d_折扣;
                if (d_顾客折扣 != 0) return d_顾客折扣;
            }
            return 1;
        }
        /// <summary>
        /// 按系统售价方案和折扣规则计算商品售价
        /// </summary>
        /// <param name="sCustomerID"></param>
        /// <param name="sGoodsID"></param>
        public static decimal Compute_销售价格(string sCustomerID, string sGoodsID)
        {
            // Returns 0 when the goods ID matches nothing. Unlike the object overload, this
            // overload does not pass the result through Deal_售价按规则四舍五入.
            o_Goods o_Goods = biz_Goods.Query_oByID(sGoodsID) as o_Goods;
            if (o_Goods == null) return 0;
            o_Customer o_Customer = null;
            // The customer is looked up only for IDs that convert to a positive integer. Otherwise
            // null is passed on, which skips the history-price and selected-price paths.
            if (Frame.DataType.strToInt(sCustomerID) > 0)
            {
                o_Customer = biz_Customer.Query_oByID(sCustomerID) as o_Customer;
            }
            return ShangPin.售价.Compute_售价(Frame.global_Set.is_售价方案, Frame.global_Set.str_折扣规则, o_Goods, o_Customer);
        }
        /// <summary>
        /// 按系统售价方案和折扣规则计算商品售价，并按规则四舍五入
        /// </summary>
        /// <param name="oGoods">o_Goods对象</param>
        /// <param name="oCustomer">o_Customer对象</param>
        public static decimal Compute_销售价格(o_Goods oGoods, o_Customer oCustomer)
        {
            // Does the same computation as the ID overload, but the result is rounded by the
            // configured rule.
            return Frame.CommFun.Deal_售价按规则四舍五入(Compute_售价(Frame.global_Set.is_售价方案, Frame.global_Set.str_折扣规则, oGoods, oCustomer));
        }

        /// <summary>
        /// 使用参数计算商品在指定条件下的销售价格
        /// </summary>
        /// <param name="str_售价方案">售价方案</param>
        /// <param name="str_折扣规则">折扣规则</param>
        /// <param name="oGoods">商品</param>
        /// <param name="oCustomer">顾客</param>
        /// <returns></returns>
        public static decimal Compute_售价(string str_售价方案, string str_折扣规则, o_Goods oGoods, o_Customer oCustomer)
        {
            // A special-price flag of 1 short-circuits everything, including the history price and
            // all discounts.
            if (oGoods.是否特价商品 == 1)
                return oGoods.特价;

            #region 售价历史展示
            //如果设置了历史展示售价，并且顾客有效（系统默认顾客除外）
            if (Frame.global_Set.isDefaultPrice_History && oCustomer != null && oCustomer.是否默认顾客 != 1)
            {
                //获取此客户购买本商品的历史价格
                o_HistoryPrice oHistory = biz_HistoryPrice.Query_oByCond(new UTF8Encoding().GetString(new byte[] { 87, 72, 69, 82, 69, 32, 39 }) + oCustomer.顾客ID.ToString() + new UTF8Encoding().GetString(new byte[] { 39, 32, 65, 78, 68, 32, 39 }) + oGoods.商品ID.ToString()) as o_HistoryPrice;
                // A found history record overrides the price scheme; the query condition is built
                // from the customer ID and the goods ID.
                if (oHistory != null)
                    return oHistory.购买价格;//返回历史价格
            }
            #endregion


            #region 计算原始售价
            // Scheme matching is exact string equality. A scheme matching neither constant, or the
            // second constant with a null customer, gets plain 零售价.
            if (str_售价方案 == new UTF8Encoding().GetString(new byte[] { 230, 138, 152, 230, 137, 163 }))
                return Compute_售价_折扣计算(oGoods, oCustomer, str_折扣规则);
            if (str_售价方案 == new UTF8Encoding().GetString(new byte[] { 228, 190, 155, 232, 180, 167 }) && oCustomer != null)
                return Compute_售价_选定价格(oGoods, oCustomer.选定价格);
            return oGoods.零售价;
            #endregion
        }
        /// <summary>
        /// Turns each discount into an absolute price, 零售价 times the factor. For the customer side
        /// it uses flags rather than zero checks.
        /// </summary>
        static decimal Compute_售价_折扣计算(o_Goods oGoods, o_Customer oCustomer, string str_折扣规则)
        {
            decimal d_商品折扣售价 = 0;
            decimal d_顾客折扣售价 = 0;
            bool is_商品折扣 = false;
            bool is_顾客折扣 = false;

            // A goods discount of 0 means no discount; any other value is multiplied in as given.
            if (oGoods.商品折扣 != 0)
            {
                is_商品折扣 = true;
                d_商品折扣售价 = oGoods.零售价 * oGoods.商品折扣;
            }
            if (oCustomer != null)
            {
                if (oCustomer.顾客类型ID > 0)
                {
                    o_CustomerType oT = biz_CustomerType.Query_oByID(oCustomer.顾客类型ID.ToString()) as o_CustomerType;
                    if (oT != null)
                    {
                        // The flag is set as soon as the type record is found, even when its 折扣 is
                        // 0, in which case d_顾客折扣售价 is 0.
                        is_顾客折扣 = true;
                        d_顾客折扣售价 = oGoods.零售价 * oT.折扣;
                    }
                }
            }

            if (str_折扣规则 == new UTF8Encoding().GetString(new byte[] { 230, 178, 161, 230, 156, 137, 230, 138, 152, 230, 137, 163, 232, 167, 132, 229, 136, 153, 44, 233, 187, 152, 232, 174, 164, 238, 128, 128, 44 }))
            {
                if (is_商品折扣) return d_商品折扣售价;
                if (is_顾客折扣) return d_顾客折扣售价;
            }
            if (str_折扣规则 == new UTF8Encoding().GetString(new byte[] { 233, 187, 152, 232, 174, 164, 233, 106, 152, 229, 186, 166, 49, 46, 48, 238, 128, 128, 44 }))
            {
                if (is_顾客折扣) return d_顾客折扣售价;
                if (is_商品折扣) return d_商品折扣售价;
            }
            if (str_折扣规则 == new UTF8Encoding().GetString(new byte[] { 229, 175, 185, 229, 156, 168, 229, 186, 147, 227, 128, 128, 44 }))
            {
                // For example, 零售价 100 with 商品折扣 0.8 and type 折扣 0.9 gives 80 and 90, so 80 is
                // returned.
                if (is_商品折扣 && is_顾客折扣)
                    return d_商品折扣售价 < d_顾客折扣售价 ? d_商品折扣售价 : d_顾客折扣售价;
                else if (is_商品折扣 && !is_顾客折扣)
                    return d_商品折扣售价;
                else if (!is_商品折扣 && is_顾客折扣)
                    return d_顾客折扣售价;
            }
            // Reached when the rule matches none of the three constants, or when no discount
            // applies under the matched rule.
            return oGoods.零售价;
        }
       static decimal Compute_售价_选定价格(o_Goods oGoods, string str_选价规则)
       {
           // Maps the customer's 选定价格 text to one of four price fields; unmatched or null text
           // falls back to 零售价.
           if (str_选价规则 == new UTF8Encoding().GetString(new byte[] { 233, 187, 152, 232, 174, 164 })) 
               return oGoods.零售价;
           if (str_选价规则 == new UTF8Encoding().GetString(new byte[] { 229, 143, 130, 232, 128, 131, 228, 187, 183, 229, 136, 151, 49, 44 }))
               return oGoods.参考售价;
            if (str_选价规则 == new UTF8Encoding().GetString(new byte[] { 229, 143, 130, 232, 128, 131, 228, 187, 183, 229, 136, 151, 50, 44 }))
               return oGoods.参考价2;
            if (str_选价规则 == new UTF8Encoding().GetString(new byte[] { 229, 143, 130, 232, 128, 131, 228, 187, 183, 229, 136, 151, 51, 44 }))
               return oGoods.参考价3;
           return oGoods.零售价;
        }
       /// <summary>
       /// 计算商品的入库价格
       /// </summary>
       /// <returns></returns>
       public static decimal Compute_入库价格(o_Goods oGoods)
       {
           // Null goods give 0 before any setting is read.
           if (oGoods == null) return 0;
           if (Frame.global_Set.type_入库价格输入 != null && Frame.global_Set.type_入库价格输入 == "<默认进价>")
           {
               return oGoods.默认进价;
           }
           else if (Frame.global_Set.type_入库价格输入 != null && Frame.global_Set.type_入库价格输入 == new string(new char[] { '\u5546', '\u54C1', '\u6700', '\u65B0', '\u8FDB', '\u4EF7' }))
           {
               // The latest inbound price comes from db_Zhang_In, keyed by 商品ID.
               db_Zhang_In oZ = new db_Zhang_In();
                return oZ.Get_入库价格_最新进价(oGoods.商品ID);
           }
           else if (Frame.global_Set.type_入库价格输入 != null && Frame.global_Set.type_入库价格输入 == new string(new char[] { '\u8FDB', '\u9500', '\u4EF7', '\u8868' }))
           {
               // This option yields 0, the same as an unrecognised setting but without the
               // message.
               return 0; 
           }
           else if (!Frame.global_Set.isApp)
           {
               // The configuration error dialog is shown only when isApp is false; in either case
               // the method falls through to return 0.
               System.Windows.Forms.MessageBox.Show("操作账套参数'入库价格输入'配置错误，请联系管理员 @0x007");
           }
           return 0;
        }
       /// <summary>
       /// 低价销售检查
       /// </summary>
       /// <param name="d_进价"></param>
       /// <param name="d_卖价"></param>
       /// <param name="d_普通限价"></param>
       /// <param name="d_最低限价"></param>
       /// <param name="is_赠品"></param>
       /// <param name="name_商品及规格"></param>
       /// <param name="Is_不计算库存"></param>
       /// <param name="_IsHave_低于普通限价销售权"></param>
       /// <param name="_IsHave_低于进价销售权"></param>
       /// <returns></returns>
       public static string check_商品低价销售检查_固定结论(decimal d_进价, decimal d_卖价, decimal d_普通限价, decimal d_最低限价, bool is_赠品,string name_商品及规格,bool Is_不计算库存,bool _IsHave_低于普通限价销售权,bool _IsHave_低于进价销售权)
       {
           string msg = "";
           // Gifts always produce an empty string.
           if (!is_赠品)//赠品不检查
           {
               // The checks form an else-if chain, so at most one line is appended per call.
               // Holding the 普通限价 permission does not end the checks. For example, 进价 10, 卖价 8,
               // 普通限价 9 and 最低限价 7 with that permission skip the first test and pass 8 ≥ 7. The
               // item is then flagged by the 进价 test if stock is counted and no 低于进价 permission is
               // held.
               if (d_卖价 < d_普通限价 && !_IsHave_低于普通限价销售权)
               {
                   msg = msg + name_商品及规格 + "\r\n";

               }
               else if (d_卖价 < d_最低限价)//低于最低限价
               {
                   msg = msg + name_商品及规格 + "\r\n";

               }

               else if (d_卖价 < d_进价 && !Is_不计算库存 && !_IsHave_低于进价销售权)//低于进价且计算库存
               {
                   msg = msg + name_商品及规格 + "\r\n";

               }


           }

           return msg;
       }
       /// <summary>
       /// 低价销售检查
       /// </summary>
       /// <param name="d_进价"></param>
       /// <param name="d_卖价"></param>
       /// <param name="d_普通限价"></param>
       /// <param name="d_最低限价"></param>
       /// <param name="is_赠品"></param>
       /// <param name="name_商品及规格"></param>
       /// <param name="Is_不计算库存"></param>
       /// <returns></returns>
       public static string check_商品低价销售检查_可选结论(decimal d_进价, decimal d_卖价, decimal d_普通限价, decimal d_最低限价, bool is_赠品, string name_商品及规格, bool Is_不计算库存)
       {
           string msg = "";
           if (!is_赠品)//赠品不检查
           {
               // Unlike the fixed variant, no permission flags are consulted, so any price below
               // 普通限价 is always reported.
               if (d_卖价 < d_普通限价)
               {
                   msg = msg + name_商品及规格 + "\r\n";

               }

               else if (d_卖价 < d_进价 && !Is_不计算库存)//低于进价且计算库存
               {
                   msg = msg + name_商品及规格 + "\r\n";

               }

           }

           return msg;
       }
   }
}
