using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[Piao_To]的业务逻辑: each call opens its own db_Piao_To; a query that maps no row returns null.
    ///</summary>
    public class biz_Piao_To
    {
        ///<summary>修改指定字段(字段名用逗号分隔); an empty list writes every field</summary>
        public static bool Modify(o_Piao_To obj1, string fieldList)
        {
            if (fieldList == "") return new db_Piao_To().Update(obj1);
            return new db_Piao_To().Update(obj1, fieldList);
        }

        public static bool Delete(string str_调库票ID)
        {
            return new db_Piao_To().Delete(str_调库票ID);
        }

        public static o_Piao_To Query_oByID(string str_调库票ID)
        {
            os_Piao_To os1 = new os_Piao_To();
            if (os1.Mapping(new db_Piao_To().SelectByID(str_调库票ID))) return os1.objs[0];
            return null;
        }

        public static os_Piao_To Query_osByCond(string cond)
        {
            os_Piao_To os1 = new os_Piao_To();
            if (os1.Mapping(new db_Piao_To().SelectByCond(cond))) return os1;
            return null;
        }
    }
}
