/*
 * Static sales-order operations, each run inside one transaction from base_db.dbFunction. Each
 * method commits on success and returns an empty string, or rolls back in its catch block and
 * returns the exception message, so callers must test for a non-empty result. One method turns a
 * sales order's line records into a draft purchase order: it writes the header first to get its
 * ID, then the lines, then updates the header with totals. The others insert a sales slip with
 * numbered lines, delete an order and its lines after status checks, and copy an old order's lines
 * into a new one under a busy lock.
 */
using System;
using Frame;
using Frame.Database;
using Parameters;

namespace Parameters.XiaoShou
{
    public static class 销售订单
    {
        /// <summary>
        /// 创建采购订单
        /// </summary>
        /// <param name="str_订单票ID"></param>
        /// <param name="str_采购订单号"></param>
        /// <returns></returns>
        public static string Create_PiaoZhang_采购订单(string str_订单票ID, ref string str_采购订单号)
        {
            // The transaction must begin before any query or write so that every Add and Modify
            // below can be undone together by the catch block.
            var O = base_db.dbFunction;
            O.BeginTransaction();

            try
            {
                o_Piao_Out_Order PiaoOutOrder = (o_Piao_Out_Order)biz_Piao_Out_Order.Query_oByID(str_订单票ID);
                if (PiaoOutOrder == null)
                {
                    throw new Exception("data err: 票ID[" + str_订单票ID + "]不存在.");
                }

                //销售订单票的账
                os_Zhang_Out_Order ZhangOutOrders = (os_Zhang_Out_Order)biz_Zhang_Out_Order.Query_osByCond(
                    "订单票ID=" + PiaoOutOrder.订单票ID.ToString());

                // A sales order needs at least one line record; a null result, null objs or an
                // empty array all fall to the else branch and throw.
                if (ZhangOutOrders != null && ZhangOutOrders.objs != null && ZhangOutOrders.objs.Length >= 1)
                {
                    // 填写生成采购订单票
                    o_Piao_In_Order PiaoInOrderN = new o_Piao_In_Order();
                    {
                        // 取"供应商"信息
                        o_Supplier O_供应 = (o_Supplier)biz_Supplier.Query_oByCond("默认供应商=1");

                        // With no supplier flagged as default, the purchase order is saved with
                        // its supplier ID left unset rather than failing.
                        if (O_供应 != null)
                        { PiaoInOrderN.供应商ID = O_供应.供应商ID; }
                    }
                    PiaoInOrderN.品种数 = PiaoOutOrder.品种数;
                    PiaoInOrderN.状态 = "draft";
                    PiaoInOrderN.操作员 = PiaoOutOrder.操作员;
                    PiaoInOrderN.录入日期 = System.DateTime.Now;
                    // The purchase order number comes from Biz_Common.SelectMaxNum, keyed on the
                    // table name and the current time.
                    PiaoInOrderN.票号 = Biz_Common.SelectMaxNum(
                        "Piao_In_Order", System.DateTime.Now);
                    // For remark "abc", number "S01" and handler "H" this gives "abc [S01] 经办人:H";
                    // with an empty remark the separating space is dropped, giving "[S01] 经办人:H".
                    PiaoInOrderN.备注 = PiaoOutOrder.备注
                        + (string.IsNullOrEmpty(PiaoOutOrder.备注) ? "" : " ")
                        + "[" + PiaoOutOrder.票号 + "]"
                        + " 经办人:" + PiaoOutOrder.经办人;

                    // The warehouse is fixed only in chain mode with a nonzero limit; otherwise it
                    // keeps its default.
                    if (global_Set.LimitLibID != 0 && global_Set.is_连锁模式)
                    {
                        PiaoInOrderN.仓库ID = global_Set.LimitLibID;
                    }

                    //~采购订单票——先写票
                    int 采购订单票ID = 0;
                    // The header is inserted first because each line needs its generated ID; the
                    // 品种数 copied above is provisional and is replaced after the loop.
                    if (biz_Piao_In_Order.Add(PiaoInOrderN, ref 采购订单票ID) == false)
                    {
                        throw new Exception("不应返回空：新增订单票失败.");
                    }

                    decimal 订单金额 = 0;
                    int 品种数 = 0;

                    foreach (o_Zhang_Out_Order item in ZhangOutOrders.objs)
                    {
                        //转换所有账记录
                        int GoodID = item.商品ID;

                        o_Goods O_Good = (o_Goods)biz_Goods.Query_oByID(GoodID.ToString());
                        if (O_Good == null)
                        {
                            throw new Exception("data err: 采购订单" + item.商品ID.ToString() + "商品不存在.");
                        }
                        // Goods with 不计算库存 == 1 are skipped entirely, adding nothing to the amount
                        // or to the count.
                        if (O_Good.不计算库存 == 1) { continue; }

                        o_Zhang_In_Order zhang_In_Order = new o_Zhang_In_Order();
                        zhang_In_Order.商品ID = item.商品ID;
                        zhang_In_Order.数量 = item.数量;
                        // The line is priced at the goods' default purchase price, not at the
                        // sales price from the order line.
                        zhang_In_Order.进价 = O_Good.默认进价;
                        zhang_In_Order.订单票ID = 采购订单票ID;

                        //~采购订单票——为帐务生成准备
                        订单金额 += zhang_In_Order.进价 * zhang_In_Order.数量;

                        if (biz_Zhang_In_Order.Add(zhang_In_Order) == false)
                        {
                            throw new Exception("不应返回空：新增采购订单账失败，商品ID=" + item.商品ID + ".");
                        }
                        品种数++;
                    }

                    // If every line was skipped, this throws and the header inserted above is
                    // rolled back with it.
                    if (品种数 == 0)
                    {
                        throw new Exception("没有需要采购的商品.");
                    }

                    PiaoInOrderN.订单金额 = 订单金额;
                    // Setting the ID on the in-memory object lets Modify target the row just
                    // added.
                    PiaoInOrderN.订单票ID = 采购订单票ID;
                    PiaoInOrderN.品种数 = 品种数;
                    if (biz_Piao_In_Order.Modify(PiaoInOrderN) == false)
                    { throw new Exception("不应返回空：生成采购订单票(msg_1204031418)."); }

                    // The purchase order number is only written back on success; on failure the
                    // caller's variable keeps the value it passed in.
                    str_采购订单号 = PiaoInOrderN.票号;
                    O.Commit();

                }
                else
                {
                    throw new Exception("data error: 无账记录.");
                }

                return "";
            }
            catch (System.Exception er)
            {
                O.RollBack(er);
                return er.Message;
            }
        }

        /// <summary>
        /// 创建销售出库单
        /// </summary>
        /// <param name="oPiaoOutN">销售票</param>
        /// <param name="oZhangOutArray">销售账</param>
        /// <returns></returns>
        public static string Create销售出库单(o_Piao_Out oPiaoOutN, o_Zhang_Out[] oZhangOutArray)
        {
            var O = base_db.dbFunction;
            O.BeginTransaction();

            try
            {
                int PiaoID = 0;

                //插入票。
                if (biz_Piao_Out.Add(oPiaoOutN, ref PiaoID) == false)
                {
                    throw new Exception("不应返回空：新增销售票失败.");
                }
                // The slip's new ID is stored on the object so each line below can be linked to
                // it.
                oPiaoOutN.销售票ID = PiaoID;

                //新增所有账号
                int 序号 = 1;

                // The caller's line objects are modified in place; an empty array commits a slip
                // with no lines, while a null array throws inside the try and is rolled back.
                foreach (o_Zhang_Out p in oZhangOutArray)
                {
                    p.销售票ID = oPiaoOutN.销售票ID;
                    // Sequence numbers follow array order starting at 1, so three lines get 1, 2
                    // and 3.
                    p.序号 = 序号;
                    if (biz_Zhang_Out.Add(p) == false)
                    {
                        throw new Exception("不应返回 NULL。");
                    }
                    序号++;
                }

                O.Commit();
                return "";

            }
            catch (Exception er)
            {
                O.RollBack(er);
                return er.Message;
            }
        }

        /// <summary>
        /// 作废销售订单
        /// </summary>
        /// <param name="oPiaoOutOrderID">销售票ID</param>
        /// <returns></returns>
        public static string Delete_PiaoZhang_销售订单(string oPiaoOutOrderID)
        {
            var O = base_db.dbFunction;
            O.BeginTransaction();

            try
            {
                o_Piao_Out_Order PiaoOutOrder = (o_Piao_Out_Order)biz_Piao_Out_Order.Query_oByID(oPiaoOutOrderID);
                if (PiaoOutOrder == null)
                {
                    throw new Exception("data err: 票ID[" + oPiaoOutOrderID + "]不存在，不能作废.");
                }

                //状态控制
                if (PiaoOutOrder.状态 == "已完成")
                {
                    // Only the status "已完成" blocks deletion; any other status value passes this
                    // check.
                    throw new Exception("票[" + PiaoOutOrder.票号 + "]状态不是[草稿][已审核],不能作废.");
                }


                //判断其子
                if (PiaoOutOrder.状态 == "已审核")
                {
                    os_Piao_Out o = (os_Piao_Out)biz_Piao_Out.Query_osByCond("订单票ID=" + PiaoOutOrder.订单票ID.ToString());
                    if (o != null)
                    {
                        if (o.objs.Length > 0)
                        {
                            throw new Exception("该订单下包含票据，不能作废.");
                        }
                    }
                }

                //先删除那些账

                if (new db_Zhang_Out_Order().DeleteByCond(" where 销售票ID=" + PiaoOutOrder.订单票ID.ToString()) == false)
                {
                    // Line records are deleted before the header, and a false result aborts and
                    // rolls back.
                    throw new Exception("票[" + PiaoOutOrder.票号 + "]data err: 不应返回空。");
                }

                // The transaction commits only if the header delete reports success.
                if (biz_Piao_Out_Order.Delete(oPiaoOutOrderID) == true)
                {
                    O.Commit(); return "";
                }
                else
                { throw new Exception("票[" + PiaoOutOrder.票号 + "]Commit failed. 不应返回 false"); }


            }
            catch (System.Exception er)
            {
                O.RollBack(er);
                return er.Message;
            }
        }



        /// <summary>
        /// 复制销售订单
        /// </summary>
        /// <param name="oldPiaoOutOrder">原始票</param>
        /// <param name="newPiaoOutOrder">新票</param>
        /// <returns></returns>
        public static string Trans_复制销售订单(o_Piao_Out_Order oldPiaoOutOrder, o_Piao_Out_Order newPiaoOutOrder)
        {
            var O = base_db.dbFunction;
            O.BeginTransaction();

            try
            {
                // Only the old order is checked for null here.
                if (oldPiaoOutOrder == null)
                {
                    throw new Exception("oldPiaoOutOrder is null.");
                }

                int PiaoID = 0;

                //~销售订单
                if (biz_Piao_Out_Order.Add(newPiaoOutOrder,
                    ref PiaoID) == false)
                {
                    throw new Exception("不应返回空：新增销售票失败.");
                }
                // The new order's generated ID is needed for the lock and for the line copy that
                // follows.
                newPiaoOutOrder.订单票ID = PiaoID;

                // The new order is marked busy under the sales-order function before its lines are
                // copied. Copy_帐明细_从历史到草稿 takes the new ID first and the old ID second, and a
                // false result from either call rolls back the inserted header.
                if (biz_BusyState.SetBusy_票(My_System.BusyState_功能.销售订单,
                    newPiaoOutOrder.订单票ID) == false)
                {
                    throw new System.Exception("请求系统锁数据失败！");
                }

                //处理新帐
                if (new db_Piao_Out_Order().Copy_帐明细_从历史到草稿(
                    PiaoID.ToString(), oldPiaoOutOrder.订单票ID.ToString()) == false)
                {
                    throw new Exception("msg_1204141726:" + "不应返回空：");
                }

                O.Commit();
                return "";

            }
            catch (System.Exception er)
            {
                O.RollBack(er);
                return er.Message;
            }
        }
    }
}
