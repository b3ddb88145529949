using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[FinanceRecord]的业务逻辑: each call opens its own db_FinanceRecord; a query that maps no row returns null.
    ///</summary>
    public class biz_FinanceRecord
    {
        public static bool Add(o_FinanceRecord obj1, ref int autoID)
        {
            return new db_FinanceRecord().Insert(obj1, ref autoID);
        }

        public static bool Modify(o_FinanceRecord obj1)
        {
            return new db_FinanceRecord().Update(obj1);
        }

        ///<summary>修改指定字段(字段名用逗号分隔); an empty list writes every field</summary>
        public static bool Modify(o_FinanceRecord obj1, string fieldList)
        {
            if (fieldList == "") return new db_FinanceRecord().Update(obj1);
            return new db_FinanceRecord().Update(obj1, fieldList);
        }

        public static o_FinanceRecord Query_oByCond(string cond)
        {
            os_FinanceRecord os1 = new os_FinanceRecord();
            if (os1.Mapping(new db_FinanceRecord().SelectByCond(cond))) return os1.objs[0];
            return null;
        }
    }
}
