using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[JiFen_DuiXian]的业务逻辑: each call opens its own db_JiFen_DuiXian; a query that maps no row returns null.
    ///</summary>
    public class biz_JiFen_DuiXian
    {
        public static bool Add(o_JiFen_DuiXian obj1)
        {
            return new db_JiFen_DuiXian().Insert(obj1);
        }

        public static bool Delete(string str_兑现记录ID)
        {
            return new db_JiFen_DuiXian().Delete(str_兑现记录ID);
        }

        public static o_JiFen_DuiXian Query_oByCond(string cond)
        {
            os_JiFen_DuiXian os1 = new os_JiFen_DuiXian();
            if (os1.Mapping(new db_JiFen_DuiXian().SelectByCond(cond))) return os1.objs[0];
            return null;
        }
    }
}
