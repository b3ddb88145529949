/*
 * Sales-ticket access: every call creates its own db_Piao_Out and maps the returned DataSet
 * through os_Piao_Out. When mapping fails, it yields null.
 */
using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[Piao_Out]的业务逻辑: each call opens its own db_Piao_Out; a query that maps no row returns null.
    ///</summary>
    public class biz_Piao_Out
    {
        public static bool Add(o_Piao_Out obj1, ref int autoID)
        {
            return new db_Piao_Out().Insert(obj1, ref autoID);
        }

        ///<summary>修改指定字段(字段名用逗号分隔); an empty list writes every field</summary>
        public static bool Modify(o_Piao_Out obj1, string fieldList)
        {
            // Only the exact empty string selects a full update; null goes to the field-list
            // overload.
            if (fieldList == "") return new db_Piao_Out().Update(obj1);
            return new db_Piao_Out().Update(obj1, fieldList);
        }

        public static bool Delete(string str_销售票ID)
        {
            return new db_Piao_Out().Delete(str_销售票ID);
        }

        public static o_Piao_Out Query_oByID(string str_销售票ID)
        {
            os_Piao_Out os1 = new os_Piao_Out();
            // One row is expected per ID, and objs[0] is returned.
            if (os1.Mapping(new db_Piao_Out().SelectByID(str_销售票ID))) return os1.objs[0];
            return null;
        }

        public static o_Piao_Out Query_oByCond(string cond)
        {
            os_Piao_Out os1 = new os_Piao_Out();
            // When the condition matches several tickets, only the first mapped one is returned.
            if (os1.Mapping(new db_Piao_Out().SelectByCond(cond))) return os1.objs[0];
            return null;
        }

        public static os_Piao_Out Query_osByCond(string cond)
        {
            os_Piao_Out os1 = new os_Piao_Out();
            // The whole mapped set is returned, or null when nothing maps.
            if (os1.Mapping(new db_Piao_Out().SelectByCond(cond))) return os1;
            return null;
        }
    }
}
