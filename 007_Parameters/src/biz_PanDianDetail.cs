using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[PanDianDetail]的业务逻辑: each call opens its own db_PanDianDetail; a query that maps no row returns null.
    ///</summary>
    public class biz_PanDianDetail
    {
        public static bool Add(o_PanDianDetail obj1)
        {
            return new db_PanDianDetail().Insert(obj1);
        }

        public static bool Modify(o_PanDianDetail obj1)
        {
            return new db_PanDianDetail().Update(obj1);
        }

        public static bool DeleteByCond(string cond)
        {
            return new db_PanDianDetail().DeleteByCond(cond);
        }
    }
}
