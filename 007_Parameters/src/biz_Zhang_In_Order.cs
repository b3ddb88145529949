using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[Zhang_In_Order]的业务逻辑: each call opens its own db_Zhang_In_Order; a query that maps no row returns null.
    ///</summary>
    public class biz_Zhang_In_Order
    {
        public static bool Add(o_Zhang_In_Order obj1)
        {
            return new db_Zhang_In_Order().Insert(obj1);
        }

        public static bool Add(o_Zhang_In_Order obj1, ref int autoID)
        {
            return new db_Zhang_In_Order().Insert(obj1, ref autoID);
        }

        public static bool Delete(string str_订单帐ID)
        {
            return new db_Zhang_In_Order().Delete(str_订单帐ID);
        }

        public static os_Zhang_In_Order Query_osByCond(string cond)
        {
            os_Zhang_In_Order os1 = new os_Zhang_In_Order();
            if (os1.Mapping(new db_Zhang_In_Order().SelectByCond(cond))) return os1;
            return null;
        }
    }
}
