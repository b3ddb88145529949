using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[YingSF_rec_detail]的业务逻辑: each call opens its own db_YingSF_rec_detail; a query that maps no row returns null.
    ///</summary>
    public class biz_YingSF_rec_detail
    {
        public static bool Add(o_YingSF_rec_detail obj1)
        {
            return new db_YingSF_rec_detail().Insert(obj1);
        }

        public static os_YingSF_rec_detail Query_osByCond(string cond)
        {
            os_YingSF_rec_detail os1 = new os_YingSF_rec_detail();
            if (os1.Mapping(new db_YingSF_rec_detail().SelectByCond(cond))) return os1;
            return null;
        }
    }
}
