/*
 * Sales-order tickets: add, delete and query through a fresh db_Piao_Out_Order per call. When
 * mapping fails, a query returns null.
 */
using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[Piao_Out_Order]的业务逻辑: each call opens its own db_Piao_Out_Order; a query that maps no row returns null.
    ///</summary>
    public class biz_Piao_Out_Order
    {
        public static bool Add(o_Piao_Out_Order obj1, ref int autoID)
        {
            return new db_Piao_Out_Order().Insert(obj1, ref autoID);
        }

        public static bool Delete(string str_订单票ID)
        {
            return new db_Piao_Out_Order().Delete(str_订单票ID);
        }

        public static o_Piao_Out_Order Query_oByID(string str_订单票ID)
        {
            os_Piao_Out_Order os1 = new os_Piao_Out_Order();
            if (os1.Mapping(new db_Piao_Out_Order().SelectByID(str_订单票ID))) return os1.objs[0];
            return null;
        }

        public static o_Piao_Out_Order Query_oByCond(string cond)
        {
            os_Piao_Out_Order os1 = new os_Piao_Out_Order();
            // The condition goes unchanged to SelectByCond, and only the first mapped order comes
            // back.
            if (os1.Mapping(new db_Piao_Out_Order().SelectByCond(cond))) return os1.objs[0];
            return null;
        }
    }
}
