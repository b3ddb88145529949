using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[Zhang_Out]的业务逻辑: each call opens its own db_Zhang_Out; a query that maps no row returns null.
    ///</summary>
    public class biz_Zhang_Out
    {
        public static bool Add(o_Zhang_Out obj1)
        {
            return new db_Zhang_Out().Insert(obj1);
        }

        public static bool Add(o_Zhang_Out obj1, ref int autoID)
        {
            return new db_Zhang_Out().Insert(obj1, ref autoID);
        }

        ///<summary>修改指定字段(字段名用逗号分隔); an empty list writes every field</summary>
        public static bool Modify(o_Zhang_Out obj1, string fieldList)
        {
            if (fieldList == "") return new db_Zhang_Out().Update(obj1);
            return new db_Zhang_Out().Update(obj1, fieldList);
        }

        public static os_Zhang_Out Query_osByCond(string cond)
        {
            os_Zhang_Out os1 = new os_Zhang_Out();
            if (os1.Mapping(new db_Zhang_Out().SelectByCond(cond))) return os1;
            return null;
        }

        ///<summary>删除一张销售票的全部帐明细</summary>
        public static bool DeleteByPiao(string str_销售票ID)
        {
            return new db_Zhang_Out().DeleteByPiao(str_销售票ID);
        }
    }
}
