using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[PanDian]的业务逻辑: each call opens its own db_PanDian; a query that maps no row returns null.
    ///</summary>
    public class biz_PanDian
    {
        public static bool Add(o_PanDian obj1, ref int autoID)
        {
            return new db_PanDian().Insert(obj1, ref autoID);
        }

        public static bool Delete(string str_盘点ID)
        {
            return new db_PanDian().Delete(str_盘点ID);
        }

        public static o_PanDian Query_oByID(string str_盘点ID)
        {
            os_PanDian os1 = new os_PanDian();
            if (os1.Mapping(new db_PanDian().SelectByID(str_盘点ID))) return os1.objs[0];
            return null;
        }
    }
}
