/*
 * Moves stock in and out of the stock table and builds receipt and payment records. For a
 * deduction, Do_循环减库存 first calls Get_循环取库存批次, which splits the requested quantity across existing
 * stock rows as negative change rows. It then calls Do_批量减库存, which saves each row through
 * SaveNowLib and, under 平均价格或先进先出法 costing, recomputes product cost. Do_循环加库存 does the same for
 * additions but may create new rows. Settings in global_Set are read on every call and decide
 * costing mode, how rows are matched and the sub-unit checks. Errors come back as strings, and an
 * empty string means success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Frame;
using Parameters.KuCun;
using Parameters.ShangPin;
using Frame.Database;

namespace Parameters.KuCun
{
    /// <summary>
    /// Holds no fields of its own; all state lives in the database and in the global_Set settings.
    /// </summary>
    public static class 库存管理
    {
        /// <summary>
        /// 生成收付款记录
        /// </summary>
        public static o_YingSF_rec get_YingSF_rec(stru_付款参数集 stru_信息)
        {
            // Copies the payment details into a new record and never writes to the database
            // itself.
            o_YingSF_rec o_rec = new o_YingSF_rec();

            // The rule object, built from the record type, supplies both the party kind and the 来源
            // value.
            FinanceRecordRule rule = new FinanceRecordRule(stru_信息.财务记录类型);

            o_rec.单位ID = stru_信息.顾客或供应商ID;
            // If the rule's party kind is "供应商", the record is a 付款; any other value gives 收款.
            o_rec.收款或付款 = rule.顾客或供应商 == "供应商" ? "付款" : "收款";
            o_rec.来源 = rule.付款记录来源;
            o_rec.日期 = stru_信息.日期;
            o_rec.操作员 = global_Set.sNowOperatorName;
            // The document number comes from Biz_Common.SelectMaxNum for the "SFK" series on the
            // payment date.
            o_rec.单据号 = Biz_Common.SelectMaxNum("SFK", stru_信息.日期);
            o_rec.付款方式 = stru_信息.付款方式;
            o_rec.金额 = stru_信息.金额;
            o_rec.优惠额 = stru_信息.优惠额;
            o_rec.备注 = stru_信息.备注;
            o_rec.付款人 = stru_信息.付款人;
            o_rec.收款人 = stru_信息.收款人;
            // 0 marks the new record as not reversed.
            o_rec.已红冲 = 0;
            return o_rec;
        }


        /// <summary>
        /// 循环处理减库存--已包含成本核算
        /// </summary>
        public static string Do_循环减库存(int int_仓库ID, int int_商品ID, decimal deci_商品数量, ref List<o_NowLib> list_变更库存)
        {
            string rec = "";
            // Replaces list_变更库存 with a fresh list of negative batch rows, so the caller's list
            // holds those rows afterwards, including the partial rows left by a shortage.
            rec = Get_循环取库存批次(int_仓库ID, int_商品ID, deci_商品数量, ref list_变更库存);
            if (rec != "")
            {
                return rec;
            }
            // Only runs once batch selection has fully succeeded. Rows saved before a later
            // failure are not rolled back here.
            rec = Do_批量减库存(int_商品ID, ref list_变更库存);
            if (rec != "")
            {
                return rec;
            }
            return "";
        }

        public static string Do_批量减库存(int int_商品ID, ref List<o_NowLib> list_变更库存)
        {
            // Holds the rounded sum of 进价 × 数量 over the change rows. Deduction quantities are
            // negative, so the total is negative: 3.333 × -3 = -9.999, which rounds to -10.00.
            decimal deci_总金额移动均价 = 0;

            string str_相同商品变更 = "";
            foreach (o_NowLib o_库存变更 in list_变更库存)
            {
                deci_总金额移动均价 += CommFun.To_四舍五入(o_库存变更.进价 * o_库存变更.数量, 2);
                // Deductions must land on existing rows, so creating rows is forbidden and
                // negative stock is refused. The first failing row stops the loop.
                string rec1 = SaveNowLib(o_库存变更, 库存管理.Enum是否允许新增库存.禁止新增库存, false);
                if (rec1.Trim() != "")
                {
                    return rec1;
                }
            }

            // Cost is recomputed only under moving-average costing, and only after every row has
            // saved.
            if (global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())   //移动均价时
            {
                str_相同商品变更 = Parameters.ShangPin.成本核算.ComputeAndRefresh_成本核算(int_商品ID.ToString(), deci_总金额移动均价);
                if (str_相同商品变更.Trim() != "")
                {
                    return str_相同商品变更;
                }
            }
            return "";
        }


        /// <summary>
        /// 循环处理加库存
        /// </summary>
        public static string Do_循环加库存(int int_商品ID, List<o_NowLib> list_变更库存, decimal deci_总金额)
        {
            // A null list is reported as a stop error before anything is saved.
            if (list_变更库存 == null)
            {
                return "°*停止··参数错误--库存变更是NULL";
            }
            string str相同商品变更;
            foreach (o_NowLib o_cell in list_变更库存)
            {
                // Additions may create a new stock row when no matching one exists.
                string rec = SaveNowLib(o_cell, 库存管理.Enum是否允许新增库存.允许新增库存, false);
                if (rec.Trim() != "")
                {
                    return rec;
                }
            }
            if (global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString()) //移动均价时
            {
                // The amount passed to the cost recomputation is the caller's deci_总金额, not a sum
                // over the list.
                str相同商品变更 = Parameters.ShangPin.成本核算.ComputeAndRefresh_成本核算(int_商品ID.ToString(), deci_总金额);
                if (str相同商品变更.Trim() != "")
                {
                    return str相同商品变更;
                }
            }
            return "";
        }

        /// <summary>
        /// 比较两个库存变更记录
        /// </summary>
        private static int Sort_库存变更(object a1, object a2)
        {
            // Orders rows by 商品ID, then 仓库ID, 批号 and 供应商ID, and finally 进价. This puts rows that
            // share the first four keys next to each other, which the merge below depends on.
            if (((o_NowLib)a1).商品ID.CompareTo(((o_NowLib)a2).商品ID) != 0)
            {
                return ((o_NowLib)a1).商品ID.CompareTo(((o_NowLib)a2).商品ID);
            }
            else if (((o_NowLib)a1).仓库ID.CompareTo(((o_NowLib)a2).仓库ID) != 0)
            {
                return ((o_NowLib)a1).仓库ID.CompareTo(((o_NowLib)a2).仓库ID);
            }
            else if (((o_NowLib)a1).批号.CompareTo(((o_NowLib)a2).批号) != 0)
            {
                return ((o_NowLib)a1).批号.CompareTo(((o_NowLib)a2).批号);
            }
            else if (((o_NowLib)a1).供应商ID.CompareTo(((o_NowLib)a2).供应商ID) != 0)
            {
                return ((o_NowLib)a1).供应商ID.CompareTo(((o_NowLib)a2).供应商ID);
            }
            return ((o_NowLib)a1).进价.CompareTo(((o_NowLib)a2).进价);
        }

        /// <summary>
        /// 处理进价相同的变更库存
        /// </summary>
        public static List<o_NowLib> Do_处理进价相同的变更库存(List<o_NowLib> list_变更库存)
        {
            // Under moving-average costing the same list instance is returned unmerged.
            if (global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())   //移动均价时
            {
                return list_变更库存;
            }

            // Sorts the caller's list in place, so its order changes too.
            list_变更库存.Sort(Sort_库存变更);
            List<o_NowLib> list_rec = new List<o_NowLib>();
            int int_商品ID = 0;
            int int_仓库ID = 0;
            int int_供应商ID = 0;
            string str_批号 = "";
            decimal deci_进来总金额 = 0;
            decimal deci_进来总数量 = 0;
            o_NowLib o_库存记录 = null;
            foreach (o_NowLib o_库存 in list_变更库存)
            {
                // A 商品ID of 0 means no group is open yet, so the first row always opens a group.
                if (int_商品ID == 0)
                {
                    int_商品ID = o_库存.商品ID;
                    int_仓库ID = o_库存.仓库ID;
                    int_供应商ID = o_库存.供应商ID;
                    str_批号 = o_库存.批号;
                    deci_进来总金额 = o_库存.进价 * o_库存.数量;
                    deci_进来总数量 = o_库存.数量;
                }
                else if (int_商品ID == o_库存.商品ID && int_仓库ID == o_库存.仓库ID && str_批号 == o_库存.批号 && int_供应商ID == o_库存.供应商ID)
                {
                    deci_进来总数量 += o_库存.数量;
                    deci_进来总金额 += o_库存.进价 * o_库存.数量;
                }
                else
                {

                    // A key change closes the current group. The merged row gets only these six
                    // fields; dates, 副数量 and other fields from the source rows are not carried
                    // over.
                    o_库存记录 = new o_NowLib();
                    o_库存记录.商品ID = int_商品ID;
                    o_库存记录.仓库ID= int_仓库ID;
                    o_库存记录.供应商ID = int_供应商ID;
                    o_库存记录.批号 = str_批号;
                    o_库存记录.数量 = deci_进来总数量;
                    // Weighted price: 2 units at 10 plus 3 units at 12 gives an amount of 56 and a
                    // quantity of 5, so the price is 11.2, rounded to 4 places.
                    o_库存记录.进价 = CommFun.To_四舍五入(deci_进来总金额 / deci_进来总数量,4);
                    list_rec.Add(o_库存记录);

                    int_商品ID = o_库存.商品ID;
                    int_仓库ID = o_库存.仓库ID;
                    int_供应商ID = o_库存.供应商ID;
                    str_批号 = o_库存.批号;
                    deci_进来总金额 = o_库存.进价 * o_库存.数量;
                    deci_进来总数量 = o_库存.数量;
                }

            }

            // Flushes the last open group, which the loop never closes.
            o_库存记录 = new o_NowLib();
            o_库存记录.商品ID = int_商品ID;
            o_库存记录.仓库ID = int_仓库ID;
            o_库存记录.供应商ID = int_供应商ID;
            o_库存记录.批号 = str_批号;
            o_库存记录.数量 = deci_进来总数量;
            o_库存记录.进价 = CommFun.To_四舍五入(deci_进来总金额 / deci_进来总数量, 4);
            list_rec.Add(o_库存记录);
            return list_rec;
        }

        /// <summary>
        /// 取商品库存
        /// </summary>
        public static string Get_循环取库存批次(int int_仓库ID, int int_商品ID, decimal deci_商品数量, ref List<o_NowLib> list_批次库存)
        {
            // The ref list is always replaced, so any earlier contents are dropped.
            list_批次库存 = new List<o_NowLib>();
            // Builds the query condition. A 仓库ID of 0 or less searches every warehouse.
            string rec = "商品ID = " + int_商品ID.ToString();
            if (int_仓库ID > 0)
            {
                rec = rec + " and 仓库ID = " + int_仓库ID.ToString();
            }

            // Batches are consumed in the order this query returns them; null means no stock row
            // matched.
            os_NowLib os_rec = (os_NowLib)biz_NowLib.Query_osByCond(rec);
            if (os_rec == null)
            {
                // Separates a product that doesn't exist (a stop message) from a product that
                // simply has no stock (a message without the stop prefix).
                o_Goods o_goods = (o_Goods)biz_Goods.Query_oByID(int_商品ID.ToString());
                if (o_goods == null)
                {
                    return "商品ID = " + int_商品ID.ToString() + "°*停止··此商品不存在";
                }
                return get_商品信息(o_goods) + "--没有找到此商品的库存";
            }

            decimal deci_成本价 = 0;
            if (global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                // Under moving-average costing, the average cost is fetched once and rounded to 4
                // places for all rows.
                deci_成本价 = CommFun.To_四舍五入(Parameters.ShangPin.成本核算.Get_平均成本价(int_商品ID.ToString()), 4);
            }

            decimal deci_切库存数量 = deci_商品数量;
            int int_cnt = 0;
            // Walks the batches until the requested quantity is used up or the batches run out.
            while (int_cnt < os_rec.objs.Length && deci_切库存数量 != 0)
            {
                o_NowLib nowLib = os_rec.objs[int_cnt];
                // Takes the smaller of the remaining need and the batch quantity. For a need of 10
                // from batches of 4 and 8, it takes 4 (leaving 6), then 6, giving rows of -4 and
                // -6. The queried objects are changed in place.
                nowLib.数量 = (deci_切库存数量 > nowLib.数量) ? nowLib.数量 : deci_切库存数量;
                deci_切库存数量 = deci_切库存数量 - nowLib.数量;
                nowLib.数量 = -nowLib.数量;
                if (global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
                {
                    // Every deduction row is then priced at the average cost rather than its batch
                    // price.
                    nowLib.进价 = deci_成本价;
                }

                list_批次库存.Add(nowLib);
                int_cnt++;
            }
            // Any remaining quantity means too little stock. The list still holds the rows already
            // taken.
            if (deci_切库存数量 != 0)
            {
                o_Goods o_goods = (o_Goods)biz_Goods.Query_oByID(int_商品ID.ToString());
                if (o_goods == null)
                {
                    return "商品ID = " + int_商品ID.ToString() + "°*停止··此商品不存在";
                }
                return get_商品信息(o_goods) + "°*停止··此商品库存不足";
            }
            return "";

        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        private static string get_商品信息(object oGoods)
        {
            // Builds a display name from 品名, then each non-empty 规格, 品牌 and 商家编码 in full-width
            // parentheses, for example "Pen（Blue）（X1）".
            string rec = ((o_Goods)oGoods).品名;
            if (((o_Goods)oGoods).规格 != "")
            {
                rec += "（" + ((o_Goods)oGoods).规格 + "）";
            }
            if (((o_Goods)oGoods).品牌 != "")
            {
                rec += "（" + ((o_Goods)oGoods).品牌 + "）";
            }
            if (((o_Goods)oGoods).商家编码 != "")
            {
                rec += "（" + ((o_Goods)oGoods).商家编码 + "）";
            }
            return rec;
        }
        //↓↓↓库存操作↓↓↓

        /// <summary>
        /// 查询符合条件的库存
        /// </summary>
        public static o_NowLib Select_NowLib(o_NowLib oNowLib)
        {

            // Matches on product and warehouse, then narrows by each key that is in force. An
            // empty 批号 applies no batch filter, and single quotes in it are doubled.
            string rec = " where 商品ID = " + oNowLib.商品ID.ToString() + " and 仓库ID = " + oNowLib.仓库ID.ToString();
            if (oNowLib.批号 != "")
            {
                rec += " and 批号 = '" + oNowLib.批号.Replace("'", "''") + "'";
            }
            if (global_Set.str_成本核算 == Frame.Type_成本核算.个别计价法.ToString())
            {
                // Under 个别计价法, rows with different 进价 are separate stock rows.
                rec += " and 进价 = " + oNowLib.进价.ToString();
            }
            if (global_Set.Is_启用库存区分供应商)
            {
                // The supplier is part of the key only when stock is kept per supplier.
                rec += " and 供应商ID = " + oNowLib.供应商ID.ToString();
            }

            // Returns the single matching row or null.
            o_NowLib o_new = (o_NowLib)biz_NowLib.Query_oByCond(rec);
            return o_new;
        }





        /// <summary>
        /// a)保存前批号，供应商ID，商品ID，数量，进价，仓库ID必须有值； 
        /// </summary>
        /// <param name="isAddNew">true:允许新增NewLib</param>
        public static string SaveNowLib(o_NowLib oNowLib, 库存管理.Enum是否允许新增库存 isAddNew, bool bl_允许产生负库存)
        {
            o_NowLib o_结果库存 = null;
            // Each failure is returned as a message, and no exception is thrown.
            if (oNowLib == null)
            {
                return "°*停止··保存库存时参数错误--库存是NULL";
            }

            int int_商品ID = oNowLib.商品ID;
            o_Goods o_商品 = (o_Goods)biz_Goods.Query_oByID(int_商品ID.ToString());
            if (o_商品 == null)
            {
                string[] rec = new string[7];
                rec[0] = "°*停止··进价：";
                rec[1] = oNowLib.进价.ToString("#0.00");
                rec[2] = "，数量：";
                rec[3] = oNowLib.数量.ToString("#0.00");
                rec[4] = "，商品ID：";
                rec[5] = oNowLib.商品ID.ToString();
                rec[6] = "，此商品不存在或已删除，你不能建库存";
                return string.Concat(rec);
            }
            // Goods flagged 不计算库存 hold no stock, so the call succeeds without touching any rows.
            if (o_商品.不计算库存 == 1)            //服务型商品
            {
                return "";
            }

            o_NowLib o_new = 库存管理.Select_NowLib(oNowLib);
            // The sub-quantity before the change is kept for the final sub-unit message.
            decimal deci_原副数量 = (o_new != null) ? o_new.副数量 : 0;

            if (o_new == null)
            {
                // When creation is forbidden (deductions), a missing row is a stop error whose
                // detail comes from get_明细提示_找不到库存时.
                if (isAddNew == 库存管理.Enum是否允许新增库存.禁止新增库存)
                {
                    string str_提示库存不存在 = get_明细提示_找不到库存时(oNowLib);
                    return Frame.enum_Exception.停止.ToString() + "··下发库存时不能新建，因为应该是从库存里取，而不是新建--" + str_提示库存不存在;
                }
                if (bl_允许产生负库存 == false)
                {
                    // Unless negative stock is allowed, a new row may not start with a negative
                    // quantity or sub-quantity.
                    if (oNowLib.数量 < 0)
                    {
                        return o_商品.品名 + o_商品.规格 + o_商品.品牌 + "--此商品库存不足，不能产生负库存";
                    }
                    if (oNowLib.副数量 < 0)
                    {
                        return "°*停止··副数量库存不足，不能产生负库存";
                    }
                }
                int int_tmp = 0;
                // Add returns the new row ID through the ref argument, and that ID is copied back
                // onto the caller's object.
                if (biz_NowLib.Add(oNowLib, ref int_tmp) == false)
                {
                    return "新加一条库存不成功，新建这条库存必要字段:商品ID,仓库ID,供应商ID,批号,数量,入库日期";
                }
                oNowLib.库存ID = int_tmp;
                o_结果库存 = oNowLib;
            }
            else
            {
                // Applies the change as a delta to the existing row.
                o_new.数量 += oNowLib.数量;
                o_new.副数量 += oNowLib.副数量;
                if (bl_允许产生负库存 == false)
                {
                    // Refused only when the result is negative and the change is itself negative.
                    // Existing -5 plus +2 gives -3 and passes, while existing 1 plus -3 gives -2
                    // and is refused.
                    if (o_new.数量 < 0 && oNowLib.数量 < 0)
                    {
                        return o_商品.品名 + o_商品.规格 + o_商品.品牌 + "--此商品库存不足，不能产生负库存";
                    }
                    if (o_new.副数量 < 0 && oNowLib.副数量 < 0)
                    {
                        return "°*停止··副数量库存不足，不能产生负库存";
                    }
                }
                // DateTime.MinValue and an empty serial mean "not supplied", so the existing
                // values are kept.
                if (oNowLib.入库日期 != DateTime.MinValue)
                {
                    o_new.入库日期 = oNowLib.入库日期;
                }
                if (oNowLib.有效期 != DateTime.MinValue)
                {
                    o_new.有效期 = oNowLib.有效期;
                }
                if (oNowLib.序列号 != "")
                {
                    o_new.序列号 = oNowLib.序列号;
                }
                // When stock is not split by supplier, a positive change that carries a supplier
                // takes over the row's 供应商ID.
                if (global_Set.Is_启用库存区分供应商 == false && oNowLib.数量 > 0 && oNowLib.供应商ID > 0)
                {
                    o_new.供应商ID = oNowLib.供应商ID;
                }
                // A non-zero quantity resets 销完日期 to MinValue.
                if (o_new.数量 != 0)
                {
                    o_new.销完日期 = DateTime.MinValue;
                }

                if (biz_NowLib.Modify(o_new) == false)
                {
                    return "修改库存失败";
                }
                o_结果库存 = o_new;
            }

            // This runs after the row has already been saved: main quantity 0 with sub-quantity
            // left returns a stop message. The message reports the sub-quantity from before the
            // change.
            if (o_结果库存.数量 == 0 && o_结果库存.副数量 != 0 && global_Set.Is_启用副单位 == "是")
            {
                o_Goods o_库存商品 = (o_Goods)biz_Goods.Query_oByID(o_结果库存.商品ID.ToString());
                if (o_库存商品 == null)
                {
                    return "商品ID = " + o_结果库存.商品ID.ToString() + "°*停止··此商品不存在";
                }
                string[] rec = new string[5];
                rec[0] = "°*停止··商品：";
                rec[1] = o_库存商品.品名;
                rec[2] = " 主数量已为0，副数量还有：";
                rec[3] = deci_原副数量.ToString();
                rec[4] = "，请检查库存";
                return string.Concat(rec);
            }
            return "";
        }

        /// <summary>
        /// 获取库存找不到时提示
        /// </summary>
        private static string get_明细提示_找不到库存时(object oNowLib)
        {
            // Builds the detail text for a missing stock row: product, warehouse, batch and price,
            // plus the supplier when stock is split by supplier.
            o_NowLib o_库存 = (o_NowLib)oNowLib;
            string str_提示库存明细类找不到 = "";

            o_Goods o_商品 = (o_Goods)biz_Goods.Query_oByID(o_库存.商品ID.ToString());
            if (o_商品 == null)
            {
                // When the product row is missing, only its ID is shown.
                str_提示库存明细类找不到 = str_提示库存明细类找不到 + "商品ID = " + o_库存.商品ID.ToString();
            }
            else
            {
                string[] rec = new string[10];
                rec[0] = str_提示库存明细类找不到;
                rec[1] = o_商品.品名;
                rec[2] = "（商品ID：";
                rec[3] = o_库存.商品ID.ToString();
                rec[4] = "）品牌：";
                rec[5] = o_商品.品牌;
                rec[6] = " ";
                rec[7] = o_商品.规格;
                rec[8] = " ";
                rec[9] = o_商品.单位;
                str_提示库存明细类找不到 = string.Concat(rec);
            }

            o_Lib o_仓库 = (o_Lib)biz_Lib.Query_oByID(o_库存.仓库ID.ToString());
            if (o_仓库 == null)
            {
                str_提示库存明细类找不到 = str_提示库存明细类找不到 + "；仓库不存在，仓库ID：" + o_库存.仓库ID.ToString();
            }
            else
            {
                string[] rec = new string[6];
                rec[0] = str_提示库存明细类找不到;
                rec[1] = "；仓库：";
                rec[2] = o_仓库.仓库名称;
                rec[3] = "（仓库ID：";
                rec[4] = o_库存.仓库ID.ToString();
                rec[5] = "）";
                str_提示库存明细类找不到 = string.Concat(rec);
            }

            str_提示库存明细类找不到 = str_提示库存明细类找不到 + "；批次：'" + o_库存.批号 + "'";
            // 进价 goes through the object overload of string.Concat and so uses its default
            // ToString format.
            str_提示库存明细类找不到 = string.Concat(str_提示库存明细类找不到, "；进价：", o_库存.进价);

            if (global_Set.Is_启用库存区分供应商)
            {
                o_Supplier o_供应商 = (o_Supplier)biz_Supplier.Query_oByID(o_库存.供应商ID.ToString());
                if (o_供应商 == null)
                {
                    str_提示库存明细类找不到 = str_提示库存明细类找不到 + "；供应商不存在，供应商ID：" + o_库存.供应商ID.ToString();
                }
                else
                {
                    string[] rec = new string[6];
                    rec[0] = str_提示库存明细类找不到;
                    rec[1] = "；供应商：";
                    rec[2] = o_供应商.名称;
                    rec[3] = "（供应商ID：";
                    rec[4] = o_供应商.供应商ID.ToString();
                    rec[5] = "）";
                    str_提示库存明细类找不到 = string.Concat(rec);
                }
            }
            return str_提示库存明细类找不到;
        }


        //↑↑↑操作库存操作↑↑↑

        /// <summary>
        /// 清理数量为0的库存记录
        /// </summary>
        public static string Clear0Db()
        {
            // Today's date is used to fill missing 入库日期 values below.
            System.DateTime td_date = DateTime.Today;
            string str_date = td_date.ToString("yyyy-MM-dd");          //当前日期

            //开始一个事务
            base_db.dbFunction.BeginTransaction();
            try
            {
                // Cutoff date = today minus i几天后清空0库存 days. Style 120 gives "yyyy-mm-dd hh:mi:ss",
                // so in the string comparison a row dated on the cutoff day sorts after
                // "yyyy-MM-dd". Only rows entered strictly before that day are deleted.
                string str_indate = DateTime.Today.AddDays(-1 * global_Set.i几天后清空0库存).ToString("yyyy-MM-dd");
                string rec = "";

                rec = "select 商品ID from $库存登记$ where 数量 = 0 and convert(varchar,入库日期,120) < '" + str_indate + "'";
                // Each statement runs only after a count finds matching rows.
                if (base_db.dbFunction.GetRecordCount(rec) > 0)
                {
                    rec = "DELETE FROM $库存登记$ where 数量 = 0 and convert(varchar,入库日期,120) < '" + str_indate + "'";
                    if (base_db.dbFunction.ExecuteSQL(rec) == false)
                    {
                        // Any failed statement throws, so the catch rolls back all three steps
                        // together.
                        throw new System.Exception("删除0库存失败");
                    }
                }

                // Zero rows with no entry date get today's date, so a later run can age them out.
                rec = "select 商品ID from $库存登记$ where 数量 = 0 and 入库日期 is null";
                if (base_db.dbFunction.GetRecordCount(rec) > 0)
                {
                    rec = "update $库存登记$ set 入库日期 = '" + str_date + "' where 数量 = 0 and 入库日期 is null";
                    if (base_db.dbFunction.ExecuteSQL(rec) == false)
                    {
                        throw new System.Exception("更新0库存入库日期失败");
                    }
                }

                // This runs after the step above, so rows that had no entry date copy today's date
                // into 销完日期.
                rec = "select 商品ID from $库存登记$ where 数量 = 0 and 销完日期 is null";
                if (base_db.dbFunction.GetRecordCount(rec) > 0)
                {
                    rec = "update $库存登记$ set 销完日期 = 入库日期 where 数量 = 0 and 销完日期 is null";
                    if (base_db.dbFunction.ExecuteSQL(rec) == false)
                    {
                        throw new System.Exception("更新0库存销完日期失败");
                    }
                }

                //提交事务
                base_db.dbFunction.Commit();
            }
            catch (System.Exception e)
            {

                //回滚事务
                base_db.dbFunction.RollBack(e);
                // Returns the exception message after rollback; success returns an empty string.
                return e.Message;
            }
            return "";
        }

        /// <summary>
        /// Passed to SaveNowLib: 禁止新增库存 for deductions, which must hit existing rows, and 允许新增库存
        /// for additions.
        /// </summary>
        public enum Enum是否允许新增库存
        {
            禁止新增库存 = 0,
            允许新增库存 = 1
        }
    }
}
