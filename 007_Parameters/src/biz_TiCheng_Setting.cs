/*
 * Commission settings: add, update and query through a fresh db_TiCheng_Setting per call. A query
 * that maps no rows returns null.
 */
using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[TiCheng_Setting]的业务逻辑: each call opens its own db_TiCheng_Setting; a query that maps no row returns null.
    ///</summary>
    public class biz_TiCheng_Setting
    {
        public static bool Add(o_TiCheng_Setting obj1)
        {
            return new db_TiCheng_Setting().Insert(obj1);
        }

        public static bool Modify(o_TiCheng_Setting obj1)
        {
            return new db_TiCheng_Setting().Update(obj1);
        }

        ///<summary>修改指定字段(字段名用逗号分隔)</summary>
        public static bool Modify(o_TiCheng_Setting obj1, string fieldList)
        {
            // fieldList is passed straight to Update, so here an empty string is not turned into a
            // full update.
            return new db_TiCheng_Setting().Update(obj1, fieldList);
        }

        /// <summary>
        /// The ID handed to SelectByID is named as a goods ID, so one setting is looked up by
        /// goods.
        /// </summary>
        public static o_TiCheng_Setting Query_oByID(string str_商品ID)
        {
            os_TiCheng_Setting os1 = new os_TiCheng_Setting();
            if (os1.Mapping(new db_TiCheng_Setting().SelectByID(str_商品ID))) return os1.objs[0];
            return null;
        }

        public static os_TiCheng_Setting Query_osByCond(string cond)
        {
            os_TiCheng_Setting os1 = new os_TiCheng_Setting();
            if (os1.Mapping(new db_TiCheng_Setting().SelectByCond(cond))) return os1;
            return null;
        }
    }
}
