using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[入库票]的业务逻辑: each call opens its own db_Piao_In; a query that maps no row returns null.
    ///</summary>
    public class biz_Piao_In
    {
        public static bool Add(o_Piao_In obj1, ref int autoID)
        {
            return new db_Piao_In().Insert(obj1, ref autoID);
        }

        ///<summary>修改指定字段(字段名用逗号分隔); an empty list writes every field</summary>
        public static bool Modify(o_Piao_In obj1, string fieldList)
        {
            if (fieldList == "") return new db_Piao_In().Update(obj1);
            return new db_Piao_In().Update(obj1, fieldList);
        }

        public static bool Delete(string str_入库票ID)
        {
            return new db_Piao_In().Delete(str_入库票ID);
        }

        public static o_Piao_In Query_oByID(string str_入库票ID)
        {
            os_Piao_In os1 = new os_Piao_In();
            if (os1.Mapping(new db_Piao_In().SelectByID(str_入库票ID))) return os1.objs[0];
            return null;
        }

        public static os_Piao_In Query_osByCond(string cond)
        {
            os_Piao_In os1 = new os_Piao_In();
            if (os1.Mapping(new db_Piao_In().SelectByCond(cond))) return os1;
            return null;
        }
    }
}
