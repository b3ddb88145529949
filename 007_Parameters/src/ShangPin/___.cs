/*
 * Checks and applies serial-number changes to the stock serial table for inbound, outbound and
 * transfer documents. Each public Check_ method loads a document's detail rows and builds a list
 * of stru_多序列号检查. It then passes the list, with an "增加" (add) or "删除" (remove) direction, to
 * check_序列号_仓库. That method validates each row's serial count, duplicates, each product's serial
 * flag and the current stock rows. The Save_/ZhangIn_ methods then insert, delete or modify stock
 * serial rows one detail row at a time. Every method returns "" on success, or the first error
 * message it hits.
 */
using System;
using System.Collections.Generic;

namespace Parameters.ShangPin
{
    public static class 序列号
    {
        //是商品输入明细，检查商品是不是启用序列号
        /// <summary>
        /// 该商品输入的 序列号总数量是否 一 致 
        /// </summary>
        /// <param name="lst_多序列号信息"></param>
        /// <param name="str_增加或删除"></param>
        /// <returns></returns>
        private static string check_序列号(List<stru_多序列号检查> lst_多序列号信息,object str_增加或删除)
        {
            // Warehouse 0 turns off the warehouse filter, so stock serials in every warehouse are
            // compared.
            return check_序列号_仓库(lst_多序列号信息, str_增加或删除, 0);

        }
        /// <summary>
        /// Runs three passes in order: row format and duplicates, then each product's serial flag,
        /// then existence in stock for the given direction. It stops at the first failure. Any
        /// other direction value skips the stock comparison.
        /// </summary>
        private static string check_序列号_仓库(List<stru_多序列号检查> lst_多序列号信息, object str_增加或删除, int int仓库ID)
        {
            if(lst_多序列号信息==null)
            {
                return "明细中没有序列号";
            }
            // Collects every serial from all rows as keys; the int value is unused. It lets
            // duplicates be found across rows, not only within one row.
            System.Collections.Generic.Dictionary<string, int> dic_多序列号 = new Dictionary<string, int>();//此类的所有商品的序列号
            foreach (var item in lst_多序列号信息)
            {
                if (item.str_多序列号.Length >= 1)
                {
                    // For example, "A,B," is trimmed to "A,B" and splits into 2 serials.
                    string[] tol_sn = item.str_多序列号.Trim(',').Split(',');
                    int int_ActSnNum = tol_sn.Length;
                    // Split on an empty string yields one empty element, so a row like "," counts
                    // as zero serials, not one.
                    if (int_ActSnNum == 1 && tol_sn[0] == "")
                    {
                        int_ActSnNum = 0;
                    }
                    // The quantity is compared by absolute value, so a quantity of -2 also needs
                    // exactly 2 serials.
                    if (int_ActSnNum != Math.Abs(item.deci_数量))
                    {
                        return Biz_Common.get_商品信息提示("" + Math.Abs(item.deci_数量).ToString() + "个商品，序列号数量不符", item.Int_商品ID);
                    }
                    foreach (string sn in tol_sn)
                    {
                        try
                        {
                            // Dictionary.Add throws on a key that is already present, and the
                            // catch turns that into a duplicate-serial message for the row's
                            // product.
                            dic_多序列号.Add(sn, 0);
                        }
                        catch
                        {
                            return Biz_Common.get_商品信息提示("序列号重复：" + sn + " ，检查", item.Int_商品ID);
                        }
                    }
                }
            }
            //-----------------------------------|，序列号格式正确
            Dictionary<int, o_Goods> dic_Goods = new Dictionary<int, o_Goods>();
            // Builds an ID list such as "3,5," that is trimmed to "3,5" for the IN clause.
            // Repeated product IDs only repeat inside the IN list.
            string strID = "";
            foreach (var item in lst_多序列号信息)
            {
                strID += item.Int_商品ID + ",";
            }
            if (strID.Length > 0)
            {
                os_Goods oGoods = biz_Goods.Query_osByCond(" 商品ID in (" + strID.Trim(',') + ") ");
                if (oGoods != null && oGoods.objs != null)
                {
                    foreach (o_Goods item in oGoods.objs)
                    {
                        // Keys products by 商品ID so each detail row can look up its product's
                        // serial flag below.
                        dic_Goods.Add(item.商品ID, item);
                    }
                }
            }
            foreach (var item in lst_多序列号信息)
            {
                try
                {
                    // A product ID missing from dic_Goods throws KeyNotFoundException, which the
                    // catch reports as a product check error.
                    if (dic_Goods[item.Int_商品ID].启用序列号 == 1 && item.str_多序列号.Length < 1)
                    {
                        return dic_Goods[item.Int_商品ID].品名 + "启用序列号，存在序列号明细中没有序列号";
                    }
                    if (dic_Goods[item.Int_商品ID].启用序列号 == 0 && item.str_多序列号.Length > 0)
                    {
                        return dic_Goods[item.Int_商品ID].品名 + "未启用序列号，序列号明细必须为空";
                    }
                }
                catch
                {
                    return Biz_Common.get_商品信息提示("序列号检查商品错误", item.Int_商品ID);
                }
            }
            // " 1=1 " lets the optional warehouse clause be appended with " and " without a
            // special case.
            string cond = " 1=1 ";
            if (int仓库ID > 0)
            {
                cond += " and 仓库ID=" + int仓库ID;
            }
            os_NowLib_serial os_Num = biz_NowLib_serial.Query_osByCond(cond);
            Dictionary<string, bool> dic_Num = new Dictionary<string, bool>();
            if (os_Num != null && os_Num.objs != null)
            {
                foreach (o_NowLib_serial item in os_Num.objs)
                {
                    // Each stock serial maps to true only when its 状态 is "在库".
                    dic_Num.Add(item.序列号, item.状态 == "在库");
                }
            }
            // For "增加", any incoming serial already present in the stock rows fails. This is true
            // whatever the status flag is.
            if ((string)str_增加或删除 == "增加")
            {
                foreach (string item in dic_多序列号.Keys)
                {
                    if (dic_Num.ContainsKey(item))// 存在，不应该存在
                    {
                        return "库存序列号重复：" + item + "";
                    }
                }
            }
            // For "删除", each incoming serial must exist in the stock rows. The method also returns
            // an error when the serial's flag from dic_Num is true.
            if ((string)str_增加或删除 == "删除")
            {
                foreach (string item in dic_多序列号.Keys)
                {
                    if (!dic_Num.ContainsKey(item))
                    {
                        return "库存位置找不到：" + item ;
                    }
                    if (dic_Num[item])
                    {
                        return "库存序列号重复：" + item + "，序列号已经在出库状态";
                    }
                }
            }


            return "";
        }
        /// <summary>
        /// 入库票审核保存
        /// </summary>
        /// <param name="int_入库票ID"></param>
        /// <param name="str入库方式"></param>
        /// <param name="is_反审核"></param>
        /// <returns></returns>
        public static string Check_InLib_序列号(int int_入库票ID, string str入库方式, bool is_反审核)
        {
            // One check entry per detail row, each holding that row's product, serial string and
            // quantity.
            List<stru_多序列号检查> lst_BugSn = new List<stru_多序列号检查>();
            // The numeric ID is concatenated directly into the query condition.
            os_Zhang_In os_InDetail = (os_Zhang_In)biz_Zhang_In.Query_osByCond("入库票ID=" + int_入库票ID);//入库票
            if (os_InDetail == null)
            {
                return "入库票没有明细";
            }
            if (os_InDetail.objs == null)
            {
                return "入库票没有明细";
            }
            if (os_InDetail.objs.Length < 1)
            {
                return "入库票没有明细";
            }
            o_Zhang_In[] objs_InDetail = os_InDetail.objs;
            //所有的商品的序列号
            foreach (var oDetail in objs_InDetail)
            {
                stru_多序列号检查 stru = new stru_多序列号检查();
                stru.Int_商品ID = oDetail.商品ID;
                stru.str_多序列号 = oDetail.序列号;//序列号
                stru.deci_数量 = oDetail.数量;
                lst_BugSn.Add(stru);
            }

            //--------------------------------------检查所有的序列号
            string k = "";
            // Approving 入库方式_A/_B needs "增加" and 入库方式_C/_D needs "删除"; un-approving (is_反审核) swaps
            // them. Any other method leaves k as "", so only the format and product-flag checks
            // run.
            if (is_反审核)
            {
                if (str入库方式 == "入库方式_A" || str入库方式 == "入库方式_B")
                {
                    k = "删除";
                }
                if (str入库方式 == "入库方式_C" || str入库方式 == "入库方式_D")
                {
                    k = "增加";
                }
            }
            else
            {
                if (str入库方式 == "入库方式_A" || str入库方式 == "入库方式_B")
                {
                    k = "增加";
                }
                if (str入库方式 == "入库方式_C" || str入库方式 == "入库方式_D")
                {
                    k = "删除";
                }
            }
            // Warehouse 0 is used here, so stock serials are matched across all warehouses.
            return check_序列号(lst_BugSn, k);
        }
        /// <summary>
        /// 只是账增加减少序列号
        /// </summary>
        /// <param name="oZhangIn"></param>
        /// <param name="Int_仓库ID"></param>
        /// <param name="str_增加或删除"></param>
        /// <returns></returns>
        public static string ZhangIn_增减序列号(o_Zhang_In oZhangIn, int Int_仓库ID, string str_增加或删除)
        {
            // Inserts one stock serial row per serial in the detail row. It uses the row's product
            // and purchase price and the warehouse passed in. It returns at the first failed Add,
            // and this method does not undo rows already inserted.
            if (str_增加或删除 == "增加")
            {
                string[] s_sn = oZhangIn.序列号.Trim(',').Split(',');
                foreach (var item in s_sn)
                {
                    // Skips the empty piece that Split yields for a blank serial string.
                    if (item == "")
                    {
                        continue;
                    }
                    o_NowLib_serial oNowLibSerial = new o_NowLib_serial();
                    oNowLibSerial.商品ID = oZhangIn.商品ID;
                    oNowLibSerial.仓库ID = Int_仓库ID;
                    oNowLibSerial.序列号 = item;
                    oNowLibSerial.进价 = oZhangIn.进价;
                    if (!biz_NowLib_serial.Add(oNowLibSerial))
                    {
                        return "增加库存序列号出错";
                    }
                }
            }
            // Removes each serial by warehouse, serial and product. It queries first so that a
            // missing serial gets its own message before Delete is tried.
            if (str_增加或删除 == "删除")
            {
                string[] s_sn = oZhangIn.序列号.Trim(',').Split(',');
                foreach (var item in s_sn)
                {
                    if (item == "")
                    {
                        continue;
                    }
                    string[] aData = new string[6];
                    aData[0] = "仓库ID=";
                    aData[1] = Int_仓库ID.ToString();
                    aData[2] = " and 序列号='";
                    // Single quotes are doubled so the serial stays inside the quoted SQL string
                    // literal.
                    aData[3] = item.Replace("'", "''");
                    aData[4] = "' and 商品ID=";
                    aData[5] = oZhangIn.商品ID.ToString();
                    string cond = string.Concat(aData);
                    //成本核算
                    if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.个别计价法.ToString())
                    {
                        // Under the 个别计价法 costing setting, the purchase price must match as well,
                        // so a serial stocked at another price is not found.
                        cond += " and 进价=" + oZhangIn.进价.ToString();
                    }
                    if (biz_NowLib_serial.Query_oByCond(cond) == null)
                    {
                        return "库存找不到序列号:" + item + ") ";
                    }
                    if (!biz_NowLib_serial.Delete(cond))
                    {
                        return "删除库存序列号出错";
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 出库主票审核时候检查序列号
        /// </summary>
        /// <param name="int销售票ID"></param>
        /// <param name="str_增加或删除"></param>
        /// <returns></returns>
        public static string Check_OutLib_序列号(int int销售票ID, string str_增加或删除)
        {
            // The caller chooses the direction directly, and no warehouse is given, so check_序列号
            // compares against all warehouses.
            os_Zhang_Out os_BugDetail = (os_Zhang_Out)biz_Zhang_Out.Query_osByCond("销售票ID=" + int销售票ID);//销售票
            if (os_BugDetail == null)
            {
                return "销售票没有明细";
            }
            List<stru_多序列号检查> lst_BugSn = new List<stru_多序列号检查>();
            //--------------------------------------检查
            o_Zhang_Out[] objs_BugDetail = os_BugDetail.objs;
            // Unlike the inbound check, objs is used without a null or length check.
            foreach (var oDetail in objs_BugDetail)
            {
                
                stru_多序列号检查 stru = new stru_多序列号检查();
                stru.Int_商品ID = oDetail.商品ID;
                stru.str_多序列号 = oDetail.序列号;//序列号
                stru.deci_数量 = oDetail.数量;
                lst_BugSn.Add(stru);
            }
            return check_序列号(lst_BugSn, str_增加或删除);
        }
        /// <summary>
        /// 出库票审核保存
        /// </summary>
        /// <param name="oZhangOut"></param>
        /// <param name="str_增加或删除"></param>
        /// <returns></returns>
        public static string Save_ZhangOut_序列号(o_Zhang_Out oZhangOut, string str_增加或删除)
        {
            // Same insert logic as ZhangIn_增减序列号, but the warehouse comes from the outbound row's
            // own 仓库ID.
            if (str_增加或删除 == "增加")
            {
                string[] s_sn = oZhangOut.序列号.Trim(',').Split(',');
                foreach (var item in s_sn)
                {
                    if (item == "")
                    {
                        continue;
                    }
                    o_NowLib_serial oNowLibSerial = new o_NowLib_serial();
                    oNowLibSerial.商品ID = oZhangOut.商品ID;
                    oNowLibSerial.仓库ID = oZhangOut.仓库ID;
                    oNowLibSerial.序列号 = item;
                    oNowLibSerial.进价 = oZhangOut.进价;
                    if (!biz_NowLib_serial.Add(oNowLibSerial))
                    {
                        return "增加库存序列号出错";
                    }
                }
            }
            // Same query-then-delete logic as the inbound removal, keyed on the outbound row's own
            // warehouse, serial and product.
            if (str_增加或删除 == "删除")
            {
                string[] s_sn = oZhangOut.序列号.Trim(',').Split(',');
                foreach (var item in s_sn)
                {
                    if (item == "")
                    {
                        continue;
                    }
                    string[] aData = new string[6];
                    aData[0] = "仓库ID=";
                    aData[1] = oZhangOut.仓库ID.ToString();
                    aData[2] = " and 序列号='";
                    // Single quotes are doubled so the serial stays inside the SQL string literal.
                    aData[3] = item.Replace("'", "''");
                    aData[4] = "' and 商品ID=";
                    aData[5] = oZhangOut.商品ID.ToString();
                    string cond = string.Concat(aData);
                    //成本核算
                    if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.个别计价法.ToString())
                    {
                        cond += " and 进价=" + oZhangOut.进价.ToString();
                    }
                    if (biz_NowLib_serial.Query_oByCond(cond) == null)
                    {
                        return "库存找不到序列号:" + item + ") ";
                    }
                    if (!biz_NowLib_serial.Delete(cond))
                    {
                        return "删除库存序列号出错";
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 调入仓库序列号检查
        /// </summary>
        /// <param name="int调库票ID"></param>
        /// <param name="s调库方式"></param>
        /// <param name="从仓库ID"></param>
        /// <param name="到仓库ID"></param>
        /// <returns></returns>
        public static string Check_ToLib_序列号(int int调库票ID, string s调库方式,int 从仓库ID,int 到仓库ID)
        {
            List<stru_多序列号检查> lst_BugSn = new List<stru_多序列号检查>();
            os_Zhang_To os_BugDetail = (os_Zhang_To)biz_Zhang_To.Query_osByCond("调库票ID=" + int调库票ID);//调库票
            // A null result, null rows or zero rows all give the same message.
            if (os_BugDetail == null || os_BugDetail.objs == null || os_BugDetail.objs.Length < 1)
            {
                return "调库票没有明细";
            }

            //-------------------------------------检查调库票明细
            o_Zhang_To[] objs_BugDetail = os_BugDetail.objs;
            foreach (var oDetail in objs_BugDetail)
            {
                //数量
                stru_多序列号检查 stru = new stru_多序列号检查();
                stru.Int_商品ID = oDetail.商品ID;
                stru.str_多序列号 = oDetail.序列号;//序列号
                stru.deci_数量 = oDetail.数量;
                lst_BugSn.Add(stru);
            }
            // For 调库方式_A/_B, the serials must pass the "删除" rules in the source warehouse and then
            // the "增加" rules in the destination. Under 个别计价法, a price check follows.
            if (s调库方式 == "调库方式_A" || s调库方式 == "调库方式_B")
            {
                //-------------检查原仓库存ok
                string str调出仓库_检查 = check_序列号_仓库(lst_BugSn, "删除", 从仓库ID);
                if(str调出仓库_检查!="")
                {
                    return str调出仓库_检查;
                }

                //-------------检查调入仓库没有
                string str调入仓库_检查 = check_序列号_仓库(lst_BugSn, "增加", 到仓库ID);
                if (str调入仓库_检查 != "")
                {
                    return str调入仓库_检查;
                }
                //成本核算
                if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.个别计价法.ToString())
                {
                    // Only the first serial of each row is looked up. It is matched by serial and
                    // purchase price without a warehouse filter.
                    foreach (var oTo in objs_BugDetail)
                    {
                        string[] s_sn = oTo.序列号.Trim(',').Split(',');
                        // Rows with no serial text skip the price check.
                        if (s_sn == null || s_sn.Length < 1 || s_sn[0] == "")
                        {
                            continue;
                        }
                        string cond = "序列号='" + s_sn[0].Replace("'", "''") + "' and 进价=" + oTo.进价.ToString();
                        if (biz_NowLib_serial.Query_oByCond(cond) == null)
                        {
                            return "库存序列号：" + s_sn[0] + "，进价不符";
                        }
                    }
                }
                return "";
            }
            // 调库方式_C only checks that the serials are absent from the destination warehouse.
            if (s调库方式 == "调库方式_C")
            {
                //-------------检查调入仓库没有
                return check_序列号_仓库(lst_BugSn, "增加", 到仓库ID);
            }
            // Any other transfer method is rejected with its value in the message.
            return "调库方式错误：" + s调库方式;
        }
        /// <summary>
        /// 保存调库，从A库里面移到B库里面
        /// </summary>
        /// <param name="oZhangTo"></param>
        /// <param name="Int_到仓库ID"></param>
        /// <param name="s调库方式"></param>
        /// <returns></returns>
        public static string Save_ZhangTo_序列号(o_Zhang_To oZhangTo, int Int_到仓库ID, string s调库方式)
        {
            // The serial string is split once and shared by both branches below.
            string[] s_sn = oZhangTo.序列号.Trim(',').Split(',');

            // Uses Contains rather than equality. A method string containing both markers runs
            // both branches, with the A branch first.
            if (s调库方式.Contains("调库方式_A"))
            {
                foreach (var item in s_sn)
                {
                    if (item == "")
                    {
                        continue;
                    }
                    o_NowLib_serial oNowLibSerial = new o_NowLib_serial();
                    oNowLibSerial.序列号 = item;
                    oNowLibSerial.状态 = "在库";
                    // Sets 状态 to "在库" on the serial's stock row and names only "状态" as the column
                    // to change; the warehouse is not passed here.
                    if (!biz_NowLib_serial.Modify(oNowLibSerial, "状态"))
                    {
                        return "保存序列号出错！";
                    }
                }
            }
            // Moves each serial to the destination warehouse and clears its status. The column
            // list "仓库ID,状态" names both fields to update.
            if (s调库方式.Contains("调库方式_C"))
            {
                foreach (var item in s_sn)
                {
                    if (item == "")
                    {
                        continue;
                    }
                    o_NowLib_serial oNowLibSerial = new o_NowLib_serial();
                    oNowLibSerial.序列号 = item;
                    oNowLibSerial.状态 = "";
                    oNowLibSerial.仓库ID = Int_到仓库ID;
                    // It returns at the first failed Modify, and this method does not restore
                    // serials that were already moved.
                    if (!biz_NowLib_serial.Modify(oNowLibSerial, "仓库ID,状态"))
                    {
                        return "调入仓库保存序列号出错！";
                    }
                }
            }
            return "";
        }
    }
}
