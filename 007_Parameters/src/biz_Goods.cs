/*
 * Business layer for goods records, built as static methods over the data class db_Goods. Each
 * method creates a fresh db_Goods and makes one data call. Query methods cast the result to a
 * DataSet and hand it to os_Goods.Mapping, returning the collection, or its first object, only
 * when Mapping succeeds and null otherwise. Insert and update paths run
 * Biz_Common.Check_Decimal类型值正确性 first and return false before touching the database if it fails.
 * No state is kept between calls, and is允许删除商品 also consults the stock, inbound and outbound
 * business classes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Frame;


namespace Parameters
{
	/// <summary>
	/// biz_Goods 的业务逻辑层
	/// </summary>
	public class biz_Goods
	{
		public biz_Goods()
		{
        }
        
        #region 本类通用函数
     
        /// <summary>
        /// 删除数据库中主键为 str_商品ID 的 本业务类 所有相关记录,并将指定本类的字段赋默认值
        /// </summary>
        /// <param name="str_商品ID"></param>
        /// <returns></returns>
        public static bool Delete(string str_商品ID)
        {
            //删除表 Goods
            db_Goods db_goods = new db_Goods();
            // The delete result from db_Goods is passed through unchanged, and this method makes
            // no other data call.
            bool isSucess = db_goods.Delete(str_商品ID);
            return isSucess;
        }

        /// <summary>
        /// 获取数据库中 所有相关记录 构成的 业务对象集合
        /// </summary>
        /// <returns></returns>
        public static os_Goods QueryAll()
        {
            db_Goods db_goods = new db_Goods();
            // SelectAll returns an object, hence the cast; the DataSet goes to Mapping without a
            // null check, so Mapping judges an empty or missing result.
            DataSet ds = (DataSet)db_goods.SelectAll();
            os_Goods o = new os_Goods();
            // A failed mapping gives null rather than an empty collection, so callers must test
            // for null.
            if (o.Mapping(ds))
                return o;
            return null;
        }

        /// <summary>
        /// 获取数据库中主键为 str_商品ID 的 一个业务对象
        /// </summary>
        /// <param name="str_商品ID"></param>
        /// <returns></returns>
        public static o_Goods Query_oByID(string str_商品ID)
        {
            db_Goods db_goods = new db_Goods();            
            DataSet ds;
            ds = (DataSet)db_goods.SelectByID(str_商品ID);
            os_Goods o = new os_Goods();
            // When Mapping succeeds, the first mapped object is returned and any further rows from
            // the key lookup are ignored.
            if (!o.Mapping(ds)) return null;
            return o.objs[0];
        }

        /// <summary>
        /// 获取符合条件 cond 的一个 业务类对象
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public static o_Goods Query_oByCond(string cond)
        {
            db_Goods db_goods = new db_Goods();
            DataSet ds;
            // cond is passed to SelectByCond as given, so the caller supplies the whole condition
            // text that method expects.
            ds = (DataSet)db_goods.SelectByCond(cond);
            os_Goods o = new os_Goods();
            if (!o.Mapping(ds)) return null;
            // Only the first matching object is returned, in whatever order the condition's query
            // yields rows.
            return o.objs[0];
        }

        /// <summary>
        /// 获取符合条件 cond 的 本业务类 所有相关记录 构成的 业务对象集合
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public static os_Goods Query_osByCond(string cond)
        {
            db_Goods db_goods = new db_Goods();
            DataSet ds;
            ds = (DataSet)db_goods.SelectByCond(cond);
            os_Goods o = new os_Goods();
            if (o.Mapping(ds))
                return o;
            return null;
        }
        
        /// <summary>
        /// 向数据库中增加一条 本业务类 相关记录, 若主键为数据库自动增加,则增加后 通过o_Goods参数返回 主键
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static bool Add(o_Goods obj1)
        {
            // If the decimal check fails, the method returns false before a db_Goods is even
            // created, so nothing is written.
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;
            
            db_Goods db_goods = new db_Goods();
            bool isSucess = db_goods.Insert(obj1);
            return isSucess;
        }

        //ADO.Net 获得数据库自动增加的主键
        public static bool Add(o_Goods obj1, ref int autoID)
        {
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;

            db_Goods db_goods = new db_Goods();
            // autoID is handed by reference to Insert, which sets the new key; if the decimal
            // check fails first, autoID keeps the value the caller passed in.
            bool isSucess = db_goods.Insert(obj1, ref autoID);
            return isSucess;
        }

        /// <summary>
        /// 按主键,修改数据库中 该主键 相关记录的 其他所有字段信息
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static bool Modify(o_Goods obj1)
        {
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;

            db_Goods db_goods = new db_Goods();
            bool isSucess = db_goods.Update(obj1);
            return isSucess;
        }

        /// <summary>
        /// 按主键,将数据库中该主键相关记录的 fieldList中所列字段 按 o_Goods中相应的值 进行修改
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="fieldList"></param>
        /// <returns></returns>
        public static bool Modify(o_Goods obj1, string fieldList)
        {
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;

            db_Goods db_goods = new db_Goods();
            // fieldList is forwarded unchanged, but the decimal check above still inspects the
            // whole object, not only the listed fields.
            bool isSucess = db_goods.Update(obj1, fieldList);
            return isSucess;
        }
        #endregion 本类通用函数
        
        #region 本类特有函数        
        public static bool toConvertMoreCode()
        {
            db_Goods db_goods = new db_Goods();
            bool isSucess = db_goods.toConvertMoreCode();
            return isSucess;
        }

        /// <summary>
        /// 查看指定的商品是否已经被其他表使用过，如果己经被其他表使用则返回 true 否则返回false!!
        /// </summary>
        /// <returns></returns>
        public static bool QueryGoods_Used(string sGoodsID)
        {
            db_Goods db_goods = new db_Goods();
            return db_goods.QueryGoods_Used(sGoodsID);
        }

        /// <summary>
        /// 查询指定商家 指定月份内入库过的商品(升序)
        /// </summary>
        /// <param name="SupplierID"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public static os_Goods Query_osBySupplierMonth(string SupplierID, int month)
        {
            db_Goods db_goods = new db_Goods();
            DataSet ds;
            string str_cond;
            // end_date is the current date from Biz_Common, and date steps back month calendar
            // months from it. For example, month = 3 taken on the 15th of a month gives the 15th
            // three months earlier, and only the day part goes into the condition.
            DateTime date, end_date = Biz_Common.CurrentDate();

            date = end_date.AddMonths(-month);
            // The condition keeps goods with at least one inbound line (Zhang_In_Chu joined to its
            // Zhang_In header by InID) whose header is not a system document, belongs to the
            // supplier and was operated on or after the cutoff, sorted by 商品ID. A null supplier
            // becomes an empty string and single quotes are doubled, so O'Neil is written as
            // O''Neil.
            str_cond = "where exists (select 商品ID from Zhang_In_Chu b inner join Zhang_In a on a.IsSystemDoc = 0 and a.所属商家ID = '"
                + (SupplierID ?? "").Replace("'", "''") + "' and a.ID = b.InID and b.GoodsID = 商品ID and a.操作时间 >='" + date.ToString("yyyy-MM-dd") + "') order by 商品ID";
            
            ds = (DataSet)db_goods.SelectByCond(str_cond);
            os_Goods os = new os_Goods();
            if (os.Mapping(ds))
                return os;
            return null;
        }

        /// <summary>
        /// 获取符合条件 cond 的前 topCount 条商品
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public static os_Goods Query_osTopLimit_ByCond(string cond, int topCount)
        {
            db_Goods db_goods = new db_Goods();
            // topCount is forwarded as an int here, whereas Query_osLibLimit_ByCond converts it to
            // text for its data method.
            DataSet ds = (DataSet)db_goods.SelectTopLimit_ByCond(cond, topCount);
            os_Goods o = new os_Goods();
            if (o.Mapping(ds))
                return o;
            return null;
        }

        /// <summary>
        /// 查询出指定商品库存(禁用商品也显示)+销售量统计  sumcond 的格式为" and 禁用<> 0 and 所属商家ID = 'o0001' "  
        /// </summary>
        /// <param name="cond"></param>
        /// <param name="topCount"></param>
        /// <param name="sumCond"></param>
        /// <returns></returns>
        public static os_Goods Query_osLibLimit_ByCond(string cond, int topCount, string sumCond)
        {
            db_Goods db_goods = new db_Goods();
            // The argument order differs from this method's own: the count text comes first, then
            // cond, then sumCond, which per the summary's example begins with and.
            DataSet ds = (DataSet)db_goods.SelectLibLimit_ByGoodsType(topCount.ToString(), cond, sumCond);
            os_Goods o = new os_Goods();
            if (o.Mapping(ds))
                return o;
            return null;
        }
        //是否有零库存商品
        public static bool isHave不计库存(o_Zhang_In zhangin)
        {
            // The answer comes straight from db_Goods for the given inbound record; no mapping or
            // checks are done here.
            return (new db_Goods()).isHave不计库存(zhangin);
        }

        public static DataSet QueryById(o_Goods o_Goods)
        {
            return (new db_Goods()).QueryById(o_Goods);
        }

        /// <summary>
        /// 通过商品ID批量更新分类编码
        /// </summary>
        /// <param name="listGoods"></param>
        /// <returns></returns>
        public static bool modify分类编码By商品ID(List<o_Goods> listGoods)
        {
            // The whole list is handed to db_Goods in one call, and its single success flag covers
            // every item.
            return (new db_Goods()).modify分类编码By商品ID(listGoods);
        }

        /// <summary>
        /// 通过商品ID批量更新预警下限
        /// </summary>
        /// <param name="listGoods"></param>
        /// <returns></returns>
        public static bool modify预警下限By商品ID(List<o_Goods> listGoods)
        {
            return (new db_Goods()).modify预警下限By商品ID(listGoods);
        }
        
        /// <summary>
        /// 获取 符合条件 cond 的 本业务类 所有相关记录 构成的 业务对象集合
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public static os_Goods QueryBy条码(string cond)
        {
            db_Goods db_goods = new db_Goods();
            DataSet ds;
            // The text is passed straight through as a full condition, as is_有商家编码商品 and
            // query_商家编码 do with a where clause on 商家编码.
            ds = (DataSet)db_goods.QueryBy条码(cond);
            os_Goods o = new os_Goods();
            if (o.Mapping(ds))
                return o;
            return null;
        }

        public static bool modify条码ById(o_Goods[] goodArray)
        {
            return (new db_Goods()).modify条码ById(goodArray);
        }

        /// <summary>
        /// 指定的商家编码是否存在货商品
        /// </summary>
        /// <param name="str_商家编码"></param>
        /// <returns></returns>
        public static bool is_有商家编码商品(string str_商家编码)
        {
            string str_cond;
            DataSet ds;
            // A null code becomes an empty string, and single quotes are doubled before the value
            // is placed between quotes.
            str_cond = "where 商家编码 = '" + (str_商家编码 ?? "").Replace("'", "''") + "'";

            ds = (DataSet)new db_Goods().QueryBy条码(str_cond);
            // The answer depends only on whether a DataSet came back; its rows are not counted
            // here.
            if (ds == null)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// 通过商家编码 查找出商品
        /// </summary>
        /// <param name="str_商家编码"></param>
        /// <returns></returns>
        public static o_Goods query_商家编码(string str_商家编码)
        {
            string str_cond;
            DataSet ds;
            str_cond = "where 商家编码 = '" + (str_商家编码 ?? "").Replace("'", "''") + "'";

            ds = (DataSet)new db_Goods().QueryBy条码(str_cond);
            os_Goods o = new os_Goods();
            // When several goods share the code, only the first mapped one is returned.
            if (o.Mapping(ds))
                return o.objs[0];
            return null;
        }

        public static os_Goods Query_支持分类名称(string cond)
        {
            db_Goods db_goods = new db_Goods();
            DataSet ds;
            ds = (DataSet)db_goods.Query_支持分类名称(cond);
            os_Goods o = new os_Goods();
            if (o.Mapping(ds))
                return o;
            return null;
        }


        /// <summary>
        /// 通过商品ID,数量获取副单位相应的数量
        /// </summary>
        /// <param name="商品ID"></param>
        /// <param name="数量"></param>
        /// <returns></returns>
        public static decimal Get_商品副数量(int 商品ID, decimal 数量)
        {
            o_Goods o_good;
            decimal 副数量;

            // The ID is turned back into text for the key lookup; an unknown ID gives null and
            // falls through to 0.
            o_good = biz_Goods.Query_oByID(商品ID.ToString());
            if (o_good != null)
            {
                // A zero ratio would divide by zero, so it is skipped and the method returns 0.
                if (o_good.副单位比率 != 0)
                {
                   副数量 = 数量 / o_good.副单位比率;
                   // The quotient is rounded to at most ten decimal places and parsed back. For
                   // example, 数量 10 with ratio 3 gives 3.3333333333, and 数量 6 with ratio 4 gives
                   // 1.5.
                   return Frame.DataType.strToDecimal(副数量.ToString("0.##########"));
                }
            }

            // 0 is returned both for an unknown goods ID and for a zero ratio, so callers cannot
            // tell these apart from a real zero.
            return (decimal)0;
        }
        
        /// <summary>
        /// 判断是否允许删除此商品。此商品不在库存，出入库单，订单里面才可以删除.
        /// </summary>
        /// <param name="商品ID"></param>
        /// <returns></returns>
        public static string is允许删除商品(int 商品ID)
        {
            os_NowLib os_nowlib = null;
            os_Zhang_In os_zhang_in = null;
            os_Zhang_Out os_zhang_out = null;
            os_Zhang_In_Order os_zhang_in_order = null;
            os_Zhang_Out_Order os_zhang_out_order = null;

            // The checks run in a fixed order: stock, inbound documents, outbound documents,
            // inbound orders, then outbound orders. The first table with any row decides the
            // message returned.
            os_nowlib = (os_NowLib)biz_NowLib.Query_osByCond(" where 商品ID = " + 商品ID);
            // A null collection, null objs or an empty array all count as no usage, and the next
            // table is checked.
            if ((os_nowlib != null) && (os_nowlib.objs != null) && (os_nowlib.objs.Length > 0))
            {
                return "此商品在库表中有记录,不能删除. ";
            }

            os_zhang_in = (os_Zhang_In)biz_Zhang_In.Query_osByCond("商品ID = " + 商品ID);
            if ((os_zhang_in != null) && (os_zhang_in.objs != null) && (os_zhang_in.objs.Length > 0))
            {
                return "此商品在入库单中有记录,不能删除. ";
            }

            os_zhang_out = (os_Zhang_Out)biz_Zhang_Out.Query_osByCond("商品ID = " + 商品ID);
            if ((os_zhang_out != null) && (os_zhang_out.objs != null) && (os_zhang_out.objs.Length > 0))
            {
                return "此商品在出库单中有记录,不能删除. ";
            }

            os_zhang_in_order = (os_Zhang_In_Order)biz_Zhang_In_Order.Query_osByCond("商品ID = " + 商品ID);
            if ((os_zhang_in_order != null) && (os_zhang_in_order.objs != null) && (os_zhang_in_order.objs.Length > 0))
            {
                return "此商品在入库订单中有记录,不能删除. ";
            }

            os_zhang_out_order = (os_Zhang_Out_Order)biz_Zhang_Out_Order.Query_osByCond(" where 商品ID = " + 商品ID);
            if ((os_zhang_out_order != null) && (os_zhang_out_order.objs != null) && (os_zhang_out_order.objs.Length > 0))
            {
                return "此商品在出库订单中有记录,不能删除";
            }

            // An empty string means none of the five tables uses the goods and deletion is
            // allowed; any other text is the reason to refuse.
            return "";
        }
        #endregion 本类特有函数
    }
}
