using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[Piao_Change]的业务逻辑: each call opens its own db_Piao_Change; a query that maps no row returns null.
    ///</summary>
    public class biz_Piao_Change
    {
        public static bool Add(o_Piao_Change obj1, ref int autoID)
        {
            return new db_Piao_Change().Insert(obj1, ref autoID);
        }

        ///<summary>修改指定字段(字段名用逗号分隔); an empty list writes every field</summary>
        public static bool Modify(o_Piao_Change obj1, string fieldList)
        {
            if (fieldList == "") return new db_Piao_Change().Update(obj1);
            return new db_Piao_Change().Update(obj1, fieldList);
        }
    }
}
