using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[PanDianPi]的业务逻辑: each call opens its own db_PanDianPi; a query that maps no row returns null.
    ///</summary>
    public class biz_PanDianPi
    {
        public static bool Add(o_PanDianPi obj1)
        {
            return new db_PanDianPi().Insert(obj1);
        }

        public static bool Add(o_PanDianPi obj1, ref int autoID)
        {
            return new db_PanDianPi().Insert(obj1, ref autoID);
        }

        public static bool Modify(o_PanDianPi obj1)
        {
            return new db_PanDianPi().Update(obj1);
        }

        public static bool Delete(string str_盘点批ID)
        {
            return new db_PanDianPi().Delete(str_盘点批ID);
        }

        public static bool DeleteByCond(string cond)
        {
            return new db_PanDianPi().DeleteByCond(cond);
        }
    }
}
