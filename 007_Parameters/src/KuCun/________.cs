/*
 * Records goods conversions between stock items as one change ticket plus its per-batch ledger
 * entries, each job inside a single database transaction. ChangeGoods saves a ticket and entries
 * that the caller has already built. It then moves stock through the two 增减库存 helpers, in an order
 * that depends on the ticket's 拆分或合并 marker. Do_商品拆分 and Do_商品合并 read the goods ratio row and draw
 * down the source goods. They rewrite each drawn stock row for the related goods, scaling price
 * and quantity by 拆分比例, then add the rows back to stock and record entries for both sides. Do_加工
 * takes stock off raw-material groups and adds product rows from a DataTable. Every public method
 * reports failure as a returned message, and an empty string means success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

using Frame;
using Frame.Database;

namespace Parameters.KuCun
{
    public static class 拆分合并加工
    {
        /// <summary>
        /// 商品的拆分、合并、加工操作
        /// </summary>
        /// <param name="oPiaoChange">要保存的出入库票的信息</param>
        /// <param name="lst_oZhangChange">要保存的商品集合信息</param>
        /// <param name="str_模块拆分or单位转换">拆分模块传入：o_Piao_Change.拆分 单位转换传入：o_Piao_Change.单位转换</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ChangeGoods(o_Piao_Change oPiaoChange, List<o_Zhang_Change> lst_oZhangChange, string str_模块拆分or单位转换)
        {
            //参数有效性判断
            if (oPiaoChange == null || lst_oZhangChange == null)
            {
                // Both argument checks run before any transaction is opened, so bad arguments
                // reach the caller as an exception rather than as a returned message.
                throw new Exception(GetText(126276));
            }
            if (lst_oZhangChange.Count < 1)
            {
                throw new Exception(GetText(126304));
            }

            // Everything up to Commit shares one transaction. Any exception, including one thrown
            // inside a helper, is caught below, rolled back and returned as the message.
            Frame.Database.base_db.dbFunction.BeginTransaction();
            string strReturn = "";
            try
            {
                int int_票ID = 0;
                if (!biz_Piao_Change.Add(oPiaoChange, ref int_票ID))
                {
                    throw new Exception(GetText(126332));
                }
                // The generated ID is written back onto the ticket because Modify and every ledger
                // entry below refer to it.
                oPiaoChange.转换票ID = int_票ID;

                // deci_成本 holds the sum of the negated entry amounts in the merge-marker branch;
                // it is read only after the loop, to price the ticket.
                decimal deci_成本 = 0;
                int int_帐ID = 0;

                //保存
                if (oPiaoChange.拆分或合并==GetText(126350))
                {
                    //要修改商品的出库单据信息
                    if (global_Set.str_成本核算 == Type_成本核算.平均价格或先进先出法.ToString())
                    {
                        // Under average/FIFO costing, a ticket with the split marker is repriced
                        // from its goods' current average cost. For example, a cost of 20.123456
                        // gives 20.1235, and with quantity 5 the amount is 100.6175, rounded to
                        // 100.62.
                        oPiaoChange.单价 = CommFun.To_四舍五入(Parameters.ShangPin.成本核算.Get_平均成本价(oPiaoChange.商品ID.ToString()), 4);
                        oPiaoChange.金额 = CommFun.To_四舍五入(oPiaoChange.单价 * oPiaoChange.数量, 2);
                        if (!biz_Piao_Change.Modify(oPiaoChange, GetText(126358)))
                        {
                            throw new Exception(GetText(126372));
                        }
                    }

                    // With the split marker, the ticket's stock change runs before any entry's.
                    // With the merge marker, it runs after the loop, because the merge ticket
                    // price needs deci_成本, which is complete only once every entry is processed.
                    strReturn = PiaoChange_增减库存(oPiaoChange, 库存管理.Enum是否允许新增库存.禁止新增库存);
                    if (strReturn != "")
                    {
                        throw new Exception(strReturn);
                    }
                }

                foreach (o_Zhang_Change oZhangChange in lst_oZhangChange)
                {
                    oZhangChange.转换票ID = oPiaoChange.转换票ID;
                    // int_帐ID is reused on every iteration and overwritten by each Add, so it is
                    // copied onto the entry at once.
                    if (!biz_Zhang_Change.Add(oZhangChange, ref int_帐ID))
                    {
                        throw new Exception(GetText(126390));
                    }
                    oZhangChange.转换帐ID = int_帐ID;

                    if (oPiaoChange.拆分或合并==GetText(126410))
                    {
                        //要修改商品的进货单据信息，保存该进货单的金额
                        if (str_模块拆分or单位转换 == GetText(126418) && global_Set.str_成本核算 == Type_成本核算.平均价格或先进先出法.ToString())
                        {
                            // Each entry is repriced from its own goods' average cost, and its
                            // amount is added to deci_成本 with the sign flipped; entry amounts of
                            // -40 and -60 give a total of 100.
                            oZhangChange.单价 = CommFun.To_四舍五入(Parameters.ShangPin.成本核算.Get_平均成本价(oZhangChange.商品ID.ToString()), 4);
                            oZhangChange.金额 = CommFun.To_四舍五入(oZhangChange.单价 * oZhangChange.数量, 2);
                            if (!biz_Zhang_Change.Modify(oZhangChange, GetText(126358)))
                            {
                                throw new Exception(GetText(126372));
                            }
                            deci_成本 += oZhangChange.金额 * -1;
                        }

                        strReturn = ZhangChange_增减库存(oZhangChange, 库存管理.Enum是否允许新增库存.禁止新增库存);
                        if (strReturn.Trim() != "")
                        {
                            throw new Exception(strReturn);
                        }
                    }
                    if (oPiaoChange.拆分或合并==GetText(126350))
                    {
                        //修改进货单的金额
                        if (str_模块拆分or单位转换 == GetText(126418) && global_Set.str_成本核算 == Type_成本核算.平均价格或先进先出法.ToString())
                        {
                            // The entry takes the ticket amount with its sign flipped and derives
                            // its unit price from that; a ticket amount of -100 and an entry
                            // quantity of 50 give an amount of 100 and a price of 2.
                            oZhangChange.金额 = oPiaoChange.金额 * -1;
                            oZhangChange.单价 = CommFun.To_四舍五入(oZhangChange.金额 / oZhangChange.数量, 4);
                            if (!biz_Zhang_Change.Modify(oZhangChange, GetText(126358)))
                            {
                                throw new Exception(GetText(126430));
                            }
                        }

                        strReturn = ZhangChange_增减库存(oZhangChange, 库存管理.Enum是否允许新增库存.允许新增库存);
                        if (strReturn.Trim() != "")
                        {
                            throw new Exception(strReturn);
                        }
                    }
                }

                if (oPiaoChange.拆分或合并==GetText(126410))
                {
                    //要修改商品的进货单据信息，修改该进货单的金额
                    if (str_模块拆分or单位转换 == GetText(126418) && global_Set.str_成本核算 == Type_成本核算.平均价格或先进先出法.ToString())
                    {
                        // The ticket price comes from the summed entry cost; deci_成本 100 with a
                        // ticket quantity of 5 gives 20.0000.
                        oPiaoChange.金额 = deci_成本;
                        oPiaoChange.单价 = CommFun.To_四舍五入(deci_成本 / oPiaoChange.数量, 4);
                        if (!biz_Piao_Change.Modify(oPiaoChange, GetText(126358)))
                        {
                            throw new Exception(GetText(126372));
                        }
                    }

                    strReturn = PiaoChange_增减库存(oPiaoChange, 库存管理.Enum是否允许新增库存.允许新增库存);
                    if (strReturn != "")
                    {
                        throw new Exception(strReturn);
                    }
                }

                // Committing only here means a ticket and entries from a partial run never
                // persist.
                Frame.Database.base_db.dbFunction.Commit();
            }
            catch (System.Exception ee)
            {
                Frame.Database.base_db.dbFunction.RollBack(ee);
                // The message is passed back as the result, so callers tell failure from success
                // by a non-empty string.
                strReturn = ee.Message;
            }
            return strReturn;
        }

        /// <summary>
        /// 处理帐的库存的增减
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string ZhangChange_增减库存(object oZhangChange, 库存管理.Enum是否允许新增库存 Enum_是否允许新增库存)
        {
            // The object parameter is cast directly, so anything other than an o_Zhang_Change
            // throws, and that exception is caught by the caller's transaction handler.
            o_Zhang_Change ooZhangChange = (o_Zhang_Change)oZhangChange;
            o_NowLib ooNowLib = new o_NowLib();
            ooNowLib.仓库ID = ooZhangChange.仓库ID;
            ooNowLib.商品ID = ooZhangChange.商品ID;
            ooNowLib.进价 = ooZhangChange.单价;
            ooNowLib.批号 = ooZhangChange.批号;
            ooNowLib.数量 = ooZhangChange.数量;
            ooNowLib.供应商ID = ooZhangChange.帐供应商ID;
            // The stock row mirrors the entry's warehouse, goods, batch, price, quantity and
            // supplier, and it is dated with the date part of the current time.
            ooNowLib.入库日期 = Biz_Common.CurrentDate().Date;

            // Failures are thrown rather than returned, so this helper returns either an empty
            // string or an exception.
            string strReturn = 库存管理.SaveNowLib(ooNowLib, 库存管理.Enum是否允许新增库存.允许新增库存, false);
            if (strReturn.Trim() != "")
            {
                throw new Exception(strReturn);
            }

            if (global_Set.str_成本核算 == Type_成本核算.平均价格或先进先出法.ToString())
            {
                int int_商品ID = ooZhangChange.商品ID;
                // Under average/FIFO costing, the entry's amount goes to the cost recalculation
                // for its goods, right after its quantity is saved.
                strReturn = Parameters.ShangPin.成本核算.ComputeAndRefresh_成本核算(int_商品ID.ToString(), ooZhangChange.金额);
                if (strReturn.Trim() != "")
                {
                    throw new Exception(strReturn);
                }
            }
            return "";
        }

        /// <summary>
        /// 处理票的库存的增减
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string PiaoChange_增减库存(object oPiaoChange, 库存管理.Enum是否允许新增库存 Enum_是否允许新增库存)
        {
            // Same flow as the entry helper, built from the ticket's fields and its 票供应商ID.
            o_Piao_Change ooPiaoChange = (o_Piao_Change)oPiaoChange;
            o_NowLib ooNowLib = new o_NowLib();
            ooNowLib.仓库ID = ooPiaoChange.仓库ID;
            ooNowLib.商品ID = ooPiaoChange.商品ID;
            ooNowLib.进价 = ooPiaoChange.单价;
            ooNowLib.批号 = ooPiaoChange.批号;
            ooNowLib.数量 = ooPiaoChange.数量;
            ooNowLib.供应商ID = ooPiaoChange.票供应商ID;
            ooNowLib.入库日期 = Biz_Common.CurrentDate().Date;

            string strReturn = 库存管理.SaveNowLib(ooNowLib, 库存管理.Enum是否允许新增库存.允许新增库存, false);
            if (strReturn.Trim() != "")
            {
                throw new Exception(strReturn);
            }

            if (global_Set.str_成本核算 == Type_成本核算.平均价格或先进先出法.ToString())
            {
                int int_商品ID = ooPiaoChange.商品ID;
                // The ticket's 金额 is passed to the cost recalculation, so in ChangeGoods it must
                // be set before this call.
                strReturn = Parameters.ShangPin.成本核算.ComputeAndRefresh_成本核算(int_商品ID.ToString(), ooPiaoChange.金额);
                if (strReturn.Trim() != "")
                {
                    throw new Exception(strReturn);
                }
            }
            return "";
        }

        /// <summary>
        /// 商品拆分,把一条库存拆分为多条库存
        /// </summary>
        /// <param name="int_仓库ID"></param>
        /// <param name="int_商品ID_拆前"></param>
        /// <param name="deci_拆前数量"></param>
        ///  <param name="int库存ID">0表示按仓库循环减库存，大于0表示商品拆分前的库存ID</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Do_商品拆分(int int_仓库ID, int int_商品ID_拆前, decimal deci_拆前数量, int int库存ID)
        {
            // These checks return messages without opening a transaction, so nothing is written
            // when they fail.
            o_Goods oGoods = (o_Goods)biz_Goods.Query_oByID(int_商品ID_拆前.ToString());
            if (oGoods == null)
            {
                return GetText(126450) + int_商品ID_拆前.ToString();
            }

            o_GoodsBili osGoodsBili_顶层上级 = null;
            // Exactly one ratio row must match the source goods; no result and more than one row
            // each return their own message.
            os_GoodsBili osGoodsBili_多个 = (os_GoodsBili)biz_GoodsBili.Query_osByCond(GetText(126486) + int_商品ID_拆前.ToString());
            if (osGoodsBili_多个 == null)
            {
                return GetText(126500);
            }
            else if (osGoodsBili_多个.objs.Length > 1)
            {
                return GetText(126526);
            }
            osGoodsBili_顶层上级 = osGoodsBili_多个.objs[0];

            // A zero ratio is rejected because the split later divides the purchase price by it.
            if (osGoodsBili_顶层上级.拆分比例 == 0)
            {
                return GetText(126562);
            }

            int m = osGoodsBili_顶层上级.下级ID;
            // The goods that receive the split stock is the ratio row's 下级ID, and it must exist.
            o_Goods oGoods2 = (o_Goods)biz_Goods.Query_oByID(m.ToString());
            if (oGoods2 == null)
            {
                return GetText(126580) + osGoodsBili_顶层上级.下级ID.ToString();
            }

            decimal deci = 0;
            os_NowLib osNowLib = null;
            // With int库存ID 0, the available quantity is the goods' whole stock in that warehouse;
            // otherwise it is the quantity of the single stock row with that ID.
            if (int库存ID == 0)
            {
                deci = new db_NowLib().SelectByID_库存数量(int_商品ID_拆前, int_仓库ID);
                osNowLib = (os_NowLib)biz_NowLib.Query_osByCond(GetText(102610) + int_商品ID_拆前.ToString() + GetText(85862) + int_仓库ID.ToString());
            }
            else
            {
                os_NowLib os = (os_NowLib)biz_NowLib.Query_osByCond(GetText(126624) + int库存ID);
                if (os == null || os.objs.Length == 0)
                {
                    return GetText(126638) + int库存ID + GetText(126654);
                }
                deci = os.objs[0].数量;
                osNowLib = os;
            }
            // Asking for more than is available stops here, before any write; stock 3 and a
            // request of 5 return the formatted 3.
            if (deci < deci_拆前数量)
            {
                return GetText(126666) + deci.ToString(GetText(126698));
            }
            if (osNowLib == null)
            {
                return GetText(126714) + int_商品ID_拆前.ToString();
            }

            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                //进行拆分 
                //生成出入库票信息
                o_Piao_Change oPiaoChange = new o_Piao_Change();
                // The ticket gets the marker that ChangeGoods treats as its split branch, and
                // goods ID 0, because the goods appear on the entries instead.
                oPiaoChange.拆分或合并 = GetText(126350);
                oPiaoChange.仓库ID = int_仓库ID;
                oPiaoChange.商品ID = 0;
                oPiaoChange.日期 = Biz_Common.CurrentDate().Date;
                oPiaoChange.时间 = Biz_Common.CurrentDate();
                // The ticket number comes from SelectMaxNum with the current date.
                oPiaoChange.票号 = Biz_Common.SelectMaxNum(GetText(126754), Biz_Common.CurrentDate());
                oPiaoChange.操作员 = global_Set.sNowOperatorName;
                oPiaoChange.备注 = GetText(126764);
                int int_票ID = 0;
                if (!biz_Piao_Change.Add(oPiaoChange, ref int_票ID))
                {
                    throw new Exception(GetText(126786));
                }
                oPiaoChange.转换票ID = int_票ID;

                //要修改商品的出库单据信息 
                List<o_NowLib> lstOoNowLib = null;
                string strReturn = "";
                if (int库存ID == 0)
                {
                    // Do_循环减库存 fills lstOoNowLib with the stock rows it drew the quantity from.
                    strReturn = 库存管理.Do_循环减库存(int_仓库ID, int_商品ID_拆前, deci_拆前数量, ref lstOoNowLib);
                }
                else
                {
                    o_NowLib ooNowlib = (o_NowLib)biz_NowLib.Query_oByID(int库存ID.ToString());
                    if (ooNowlib == null)
                    {
                        throw new Exception(GetText(126808) + int库存ID);
                    }
                    //根据获取的拆分数量，进行拆分库存
                    ooNowlib.数量 = -deci_拆前数量;
                    lstOoNowLib = new List<o_NowLib>();
                    lstOoNowLib.Add(ooNowlib);
                    strReturn = 库存管理.Do_批量减库存(int_商品ID_拆前, ref lstOoNowLib);
                }
                if (strReturn != "")
                {
                    throw new Exception(strReturn);
                }

                decimal deci_成本 = 0;
                foreach (o_NowLib ooNowLib in lstOoNowLib)
                {
                    o_Zhang_Change oZhangChange = new o_Zhang_Change();
                    oZhangChange.批号 = ooNowLib.批号;
                    oZhangChange.商品ID = int_商品ID_拆前;
                    oZhangChange.单价 = ooNowLib.进价;
                    // The outgoing entry is valued at the row's own price; quantity -5 at price 20
                    // gives -100.
                    oZhangChange.金额 = CommFun.To_四舍五入(ooNowLib.数量 * ooNowLib.进价, 2);
                    oZhangChange.数量 = ooNowLib.数量;
                    oZhangChange.仓库ID = int_仓库ID;
                    oZhangChange.帐供应商ID = ooNowLib.供应商ID;
                    oZhangChange.转换票ID = oPiaoChange.转换票ID;

                    deci_成本 += oZhangChange.金额;

                    if (!biz_Zhang_Change.Add(oZhangChange))
                    {
                        throw new Exception(GetText(126840));
                    }
                }
                // Outgoing amounts of -100 total -100, and the flip makes 100 the cost handed to
                // the target goods.
                deci_成本 = -deci_成本;
                int int_拆或合商品ID = osGoodsBili_顶层上级.下级ID;
                //修改商品的进货单据信息 
                foreach (o_NowLib ooNowLib in lstOoNowLib)
                {
                    ooNowLib.商品ID = int_拆或合商品ID;
                    // Each row is rewritten in place: the price is divided by the ratio and the
                    // quantity multiplied by it with the sign flipped. With ratio 10, price 20
                    // becomes 2 and quantity -5 becomes 50, keeping the value at 100.
                    ooNowLib.进价 = CommFun.To_四舍五入(ooNowLib.进价 / osGoodsBili_顶层上级.拆分比例, 4);
                    ooNowLib.数量 = ooNowLib.数量 * osGoodsBili_顶层上级.拆分比例 * -1;
                }

                // The same rewritten rows and the total cost are added to the target goods' stock.
                strReturn = 库存管理.Do_循环加库存(int_拆或合商品ID, lstOoNowLib, deci_成本);
                if (strReturn != "")
                {
                    throw new Exception(strReturn);
                }

                foreach (o_NowLib ooNowLib in lstOoNowLib)
                {
                    o_Zhang_Change oZhangChange = new o_Zhang_Change();
                    oZhangChange.批号 = ooNowLib.批号;
                    oZhangChange.商品ID = int_拆或合商品ID;
                    oZhangChange.单价 = ooNowLib.进价;
                    oZhangChange.数量 = ooNowLib.数量;
                    // The incoming amount is recomputed from the rounded price; a price of 10/3
                    // stored as 3.3333 for quantity 3 gives 9.9999, rounded to 10.00.
                    oZhangChange.金额 = CommFun.To_四舍五入(oZhangChange.单价 * oZhangChange.数量, 2);
                    oZhangChange.仓库ID = ooNowLib.仓库ID;
                    oZhangChange.帐供应商ID = ooNowLib.供应商ID;
                    oZhangChange.转换票ID = oPiaoChange.转换票ID;

                    if (!biz_Zhang_Change.Add(oZhangChange))
                    {
                        throw new Exception(GetText(126870));
                    }
                }

                Frame.Database.base_db.dbFunction.Commit();
                return "";
            }
            catch (System.Exception ee)
            {
                Frame.Database.base_db.dbFunction.RollBack(ee);
                // After rollback, the exception text becomes the result.
                return ee.Message;
            }
        }

        /// <summary>
        /// 商品合并
        /// </summary>
        /// <param name="int_仓库ID"></param>
        /// <param name="int_商品ID_合并前"></param>
        /// <param name="deci_合并前数量"></param>
        /// <param name="库存ID">0 表示按仓库循环减库存，大于0表示商品合并前的库存ID</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Do_商品合并(int int_仓库ID, int int_商品ID_合并前, decimal deci_合并前数量, int 库存ID)
        {
            // Like the split, these pre-checks return messages before the transaction and write
            // nothing.
            o_Goods oGoods = (o_Goods)biz_Goods.Query_oByID(int_商品ID_合并前.ToString());
            if (oGoods == null)
            {
                return GetText(126450) + int_商品ID_合并前.ToString();
            }

            o_GoodsBili osGoodsBili_顶层上级 = null;
            //获取上级商品
            os_GoodsBili osGoodsBili_多个 = (os_GoodsBili)biz_GoodsBili.Query_osByCond(GetText(126900) + int_商品ID_合并前.ToString());
            if (osGoodsBili_多个 == null)
            {
                return GetText(126500);
            }
            else if (osGoodsBili_多个.objs.Length > 1)
            {
                return GetText(126526);
            }
            osGoodsBili_顶层上级 = osGoodsBili_多个.objs[0];

            if (osGoodsBili_顶层上级.拆分比例 == 0)
            {
                return GetText(126562);
            }

            // Existence is checked on the row's 下级ID, while the goods that receives the merged
            // stock is the row's 上级ID, read further down.
            int int_合商品ID = osGoodsBili_顶层上级.下级ID;
            o_Goods oGoods2 = (o_Goods)biz_Goods.Query_oByID(int_合商品ID.ToString());
            if (oGoods2 == null)
            {
                return GetText(126580) + osGoodsBili_顶层上级.下级ID.ToString();
            }

            decimal deci = 0;
            // With 库存ID 0, the available quantity and the presence of stock rows are checked here.
            // With any other ID, a missing row throws outside the try block, so the caller gets an
            // exception instead of a message.
            if (库存ID == 0)
            {
                deci = new db_NowLib().SelectByID_库存数量(int_商品ID_合并前, int_仓库ID);
                if (deci < deci_合并前数量)
                {
                    return GetText(126666) + deci.ToString(GetText(126698));
                }
                os_NowLib osNowLib = (os_NowLib)biz_NowLib.Query_osByCond(GetText(102610) + int_商品ID_合并前.ToString() + GetText(85862) + int_仓库ID.ToString());
                if (osNowLib == null)
                {
                    return GetText(126714) + int_商品ID_合并前.ToString();
                }
            }
            else
            {
                os_NowLib os = (os_NowLib)biz_NowLib.Query_osByCond(GetText(126914) + 库存ID.ToString());
                if (os == null || os.objs.Length == 0)
                {
                    throw new Exception(GetText(126808) + 库存ID);
                }
                deci = os.objs[0].数量;
            }

            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                //进行合并 
                //生成出入库票信息
                o_Piao_Change oPiaoChange = new o_Piao_Change();
                // This marker is the one ChangeGoods treats as its merge branch.
                oPiaoChange.拆分或合并 = GetText(126410);
                oPiaoChange.仓库ID = int_仓库ID;
                oPiaoChange.商品ID = 0;
                oPiaoChange.日期 = Biz_Common.CurrentDate().Date;
                oPiaoChange.时间 = Biz_Common.CurrentDate();
                oPiaoChange.票号 = Biz_Common.SelectMaxNum(GetText(126754), Biz_Common.CurrentDate());
                oPiaoChange.操作员 = global_Set.sNowOperatorName;
                oPiaoChange.备注 = GetText(126764);
                int int_票ID = 0;
                if (!biz_Piao_Change.Add(oPiaoChange, ref int_票ID))
                {
                    throw new Exception(GetText(126786));
                }
                oPiaoChange.转换票ID = int_票ID;

                //要修改商品的出库单据信息 
                List<o_NowLib> lstOoNowLib = null;
                string strReturn = "";
                if (库存ID == 0)
                {
                    strReturn = 库存管理.Do_循环减库存(int_仓库ID, int_商品ID_合并前, deci_合并前数量, ref lstOoNowLib);
                }
                else
                {
                    o_NowLib ooNowlib = (o_NowLib)biz_NowLib.Query_oByID(库存ID.ToString());
                    if (ooNowlib == null)
                    {
                        throw new Exception(GetText(126808) + 库存ID);
                    }
                    //根据获取的合并数量，进行减库存
                    ooNowlib.数量 = -deci_合并前数量;
                    lstOoNowLib = new List<o_NowLib>();
                    lstOoNowLib.Add(ooNowlib);
                    strReturn = 库存管理.Do_批量减库存(int_商品ID_合并前, ref lstOoNowLib);
                }
                if (strReturn != "")
                {
                    throw new Exception(strReturn);
                }

                decimal deci_成本 = 0;
                foreach (o_NowLib ooNowLib in lstOoNowLib)
                {
                    o_Zhang_Change oZhangChange = new o_Zhang_Change();
                    oZhangChange.批号 = ooNowLib.批号;
                    oZhangChange.商品ID = int_商品ID_合并前;
                    oZhangChange.单价 = ooNowLib.进价;
                    oZhangChange.数量 = ooNowLib.数量;
                    oZhangChange.金额 = CommFun.To_四舍五入(oZhangChange.单价 * oZhangChange.数量, 2);
                    oZhangChange.仓库ID = int_仓库ID;
                    oZhangChange.帐供应商ID = ooNowLib.供应商ID;
                    oZhangChange.转换票ID = oPiaoChange.转换票ID;

                    deci_成本 += oZhangChange.金额;

                    if (!biz_Zhang_Change.Add(oZhangChange))
                    {
                        throw new Exception(GetText(126930));
                    }
                }
                // Outgoing amounts totalling -60 become a cost of 60 for the merged goods.
                deci_成本 = -deci_成本;

                int int_合并后商品ID = osGoodsBili_顶层上级.上级ID;
                //修改商品的进货单据信息 
                foreach (o_NowLib ooNowLib in lstOoNowLib)
                {
                    ooNowLib.商品ID = int_合并后商品ID;
                    // The price is multiplied and the quantity divided by the ratio, with the sign
                    // flipped. With ratio 10, price 2 becomes 20 and quantity -30 becomes 3,
                    // keeping value 60; a quantity of -25 becomes 2.5, because the quotient is
                    // kept to 4 decimals.
                    ooNowLib.进价 = CommFun.To_四舍五入(ooNowLib.进价 * osGoodsBili_顶层上级.拆分比例, 4);
                    ooNowLib.数量 = -CommFun.To_四舍五入(ooNowLib.数量 / osGoodsBili_顶层上级.拆分比例, 4);
                }

                //处理进价相同的变更库存
                List<o_NowLib> lstOoNowLib_Sum = 库存管理.Do_处理进价相同的变更库存(lstOoNowLib);

                // The rows are combined by Do_处理进价相同的变更库存, and a combined list longer than its
                // input aborts the merge with a message.
                if (lstOoNowLib_Sum.Count > lstOoNowLib.Count)
                {
                    throw new Exception(GetText(126962));
                }

                // The combined rows, not the original ones, are added to stock and recorded as
                // incoming entries.
                strReturn = 库存管理.Do_循环加库存(int_合并后商品ID, lstOoNowLib_Sum, deci_成本);
                if (strReturn != "")
                {
                    throw new Exception(strReturn);
                }

                foreach (o_NowLib ooNowLib in lstOoNowLib_Sum)
                {
                    o_Zhang_Change oZhangChange = new o_Zhang_Change();
                    oZhangChange.批号 = ooNowLib.批号;
                    oZhangChange.商品ID = int_合并后商品ID;
                    oZhangChange.单价 = ooNowLib.进价;
                    oZhangChange.数量 = ooNowLib.数量;
                    // Each amount is recomputed from the combined row's rounded price and
                    // quantity, rounded to 2 decimals.
                    oZhangChange.金额 = CommFun.To_四舍五入(oZhangChange.单价 * oZhangChange.数量, 2);
                    oZhangChange.仓库ID = ooNowLib.仓库ID;
                    oZhangChange.帐供应商ID = ooNowLib.供应商ID;
                    oZhangChange.转换票ID = oPiaoChange.转换票ID;

                    if (!biz_Zhang_Change.Add(oZhangChange))
                    {
                        throw new Exception(GetText(126992));
                    }
                }

                Frame.Database.base_db.dbFunction.Commit();

                return "";
            }
            catch (System.Exception ee)
            {
                Frame.Database.base_db.dbFunction.RollBack(ee);
                return ee.Message;
            }
        }

        /// <summary>
        /// 商品的加工操作，从进行的静态方法。（前保存时就应该验证合法性，如原料数量够否，各产品的数量为0时不保存等）
        /// </summary>
        /// <param name="oPiaoChange">出入库票信息</param>
        /// <param name="list_原料">原料 未处理库存的原料信息</param>
        /// <param name="dt_产品">产品 Datatable,存放在原料处理完后要保存的商品信息（产品进货信息及对应的帐面库存操作）</param>
        /// <param name="Int_加工后仓库ID">加工后商品的仓库ID</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Do_加工(o_Piao_Change oPiaoChange, List<o_NowLib>[] list_原料, DataTable dt_产品, int Int_加工后仓库ID)
        {
            // Nothing is validated here; any failure inside, including a bad cast or a missing
            // column, is rolled back and returned as the message.
            base_db.dbFunction.BeginTransaction();
            try
            {
                string strReturn = "";

                //保存出入库票的信息
                oPiaoChange.时间 = Biz_Common.CurrentDate();
                // The ticket number comes from SelectMaxNum with the current date, and the
                // ticket's own date and other fields are taken from the caller.
                oPiaoChange.票号 = Biz_Common.SelectMaxNum(GetText(126754), Biz_Common.CurrentDate());
                int int_转换票ID = 0;
                if (!biz_Piao_Change.Add(oPiaoChange, ref int_转换票ID))
                {
                    throw new Exception(GetText(127024));
                }
                oPiaoChange.转换票ID = int_转换票ID;

                //处理加工后的原料信息
                for (int i = 0; i < list_原料.Length; i++)
                {
                    //得到原料对应的商品
                    int int_原料商品ID = list_原料[i][0].商品ID;
                    // Each raw-material group is identified by its first row's goods, so an empty
                    // group throws an index error, which is then rolled back.
                    o_Goods oGoos = (o_Goods)biz_Goods.Query_oByID(int_原料商品ID.ToString());
                    if (oGoos == null)
                    {
                        throw new Exception(GetText(127042) + int_原料商品ID.ToString());
                    }
                    // Goods whose 不计算库存 is 1 skip stock reduction but still get ledger entries
                    // below.
                    if (oGoos.不计算库存 != 1)
                    {
                        // The list is passed by ref, so the entries below are built from whatever
                        // rows the reduction leaves in it.
                        strReturn = 库存管理.Do_批量减库存(int_原料商品ID, ref list_原料[i]);   //减库存
                        if (strReturn != "")
                        {
                            throw new Exception(strReturn);
                        }
                    }
                    //生成帐单对应的信息
                    for (int j = 0; j < list_原料[i].Count; j++)
                    {
                        o_Zhang_Change oZhangChange = new o_Zhang_Change();
                        oZhangChange.仓库ID = list_原料[i][j].仓库ID;
                        oZhangChange.批号 = list_原料[i][j].批号;
                        oZhangChange.帐供应商ID = list_原料[i][j].供应商ID;
                        oZhangChange.商品ID = list_原料[i][j].商品ID;
                        oZhangChange.单价 = list_原料[i][j].进价;
                        oZhangChange.数量 = list_原料[i][j].数量;
                        // The amount is quantity times price, rounded to 2 decimals, so it carries
                        // the sign of the row quantity.
                        oZhangChange.金额 = CommFun.To_四舍五入(oZhangChange.数量 * oZhangChange.单价, 2);
                        oZhangChange.转换票ID = int_转换票ID;
                        if (!biz_Zhang_Change.Add(oZhangChange))
                        {
                            throw new Exception(GetText(127074));
                        }
                    }
                }

                // The products' supplier is read from the ledger entries just written for this
                // ticket, so this read must follow the raw-material loop.
                int int_加工后供应商ID = new db_Zhang_Change().Select_供应商ID(int_转换票ID.ToString());

                //处理加工后的产品信息
                o_NowLib nl = null;
                foreach (DataRow oRow in dt_产品.Rows)
                {
                    // Column names are fetched from the string table by ID.
                    int int_商品ID = Frame.DataType.int_from_obj(oRow[GetText(28)]);

                    //保存库存的进货信息
                    nl = new o_NowLib();
                    nl.仓库ID = Int_加工后仓库ID;
                    decimal deci_进价 = Frame.DataType.decimal_from_obj(oRow[GetText(64)]);
                    // The price is formatted to a string and parsed back, which rounds it to that
                    // format before it is saved.
                    nl.进价 = Frame.DataType.decimal_from_obj(deci_进价.ToString(GetText(126698)));
                    nl.批号 = Frame.DataType.string_from_obj(oRow[GetText(80)]);
                    // The stock date here comes from global_Set.CurrentDate, not from Biz_Common
                    // as in the helpers above.
                    nl.入库日期 = global_Set.CurrentDate;
                    nl.商品ID = int_商品ID;
                    nl.数量 = Frame.DataType.decimal_from_obj(oRow[GetText(56)]);
                    // The stock row gets supplier 0, while the matching ledger entry below uses
                    // int_加工后供应商ID.
                    nl.供应商ID = 0;
                    // The expiry date is set only when the column is non-empty, and the cast
                    // requires the cell to hold a DateTime.
                    if (Frame.DataType.string_from_obj(oRow[GetText(108)]) != "")
                    {
                        nl.有效期 = (DateTime)oRow[GetText(108)];
                    }

                    o_Goods oGoods = (o_Goods)biz_Goods.Query_oByID(int_商品ID.ToString());
                    if (oGoods == null)
                    {
                        throw new Exception(GetText(127042) + int_商品ID.ToString());
                    }

                    // Stock and cost are updated only for goods that count stock, but the ledger
                    // entry is written for every product row.
                    if (oGoods.不计算库存 != 1)
                    {
                        strReturn = 库存管理.SaveNowLib(nl, 库存管理.Enum是否允许新增库存.允许新增库存, false);
                        if (strReturn.Trim() != "")
                        {
                            throw new Exception(strReturn);
                        }

                        //单价 金额
                        if (global_Set.str_成本核算 == Type_成本核算.平均价格或先进先出法.ToString())
                        {
                            int int_成本商品ID = nl.商品ID;
                            // The value passed to the cost recalculation is price times quantity,
                            // rounded to 2 decimals.
                            strReturn = Parameters.ShangPin.成本核算.ComputeAndRefresh_成本核算(int_成本商品ID.ToString(), CommFun.To_四舍五入(nl.进价 * nl.数量, 2));
                            if (strReturn.Trim() != "")
                            {
                                throw new Exception(strReturn);
                            }
                        }
                    }

                    //账单处理
                    o_Zhang_Change oZhangChange = new o_Zhang_Change();
                    oZhangChange.仓库ID = nl.仓库ID;
                    oZhangChange.批号 = nl.批号;
                    oZhangChange.帐供应商ID = int_加工后供应商ID;
                    oZhangChange.商品ID = nl.商品ID;
                    oZhangChange.单价 = nl.进价;
                    oZhangChange.数量 = nl.数量;
                    // Unlike the other entries in this class, this amount is stored unrounded.
                    oZhangChange.金额 = oZhangChange.单价 * oZhangChange.数量;
                    oZhangChange.转换票ID = int_转换票ID;

                    if (!biz_Zhang_Change.Add(oZhangChange))
                    {
                        throw new Exception(GetText(127074));
                    }
                }

                base_db.dbFunction.Commit();
                return "";
            }
            catch (System.Exception ee)
            {
                base_db.dbFunction.RollBack(ee);
                return ee.Message;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetText(int id)
        {
            // Every message, marker value and query prefix in the class is fetched through this
            // numeric-ID lookup.
            return StringTable.Get(id);
        }
    }
}
