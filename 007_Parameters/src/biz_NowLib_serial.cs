using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[序列号管理]的业务逻辑: each call opens its own db_NowLib_serial; a query that maps no row returns null.
    ///</summary>
    public class biz_NowLib_serial
    {
        public static bool Add(o_NowLib_serial obj1)
        {
            return new db_NowLib_serial().Insert(obj1);
        }

        ///<summary>修改指定字段(字段名用逗号分隔); an empty list writes every field</summary>
        public static bool Modify(o_NowLib_serial obj1, string fieldList)
        {
            if (fieldList == "") return new db_NowLib_serial().Update(obj1);
            return new db_NowLib_serial().Update(obj1, fieldList);
        }

        public static o_NowLib_serial Query_oByCond(string cond)
        {
            os_NowLib_serial os1 = new os_NowLib_serial();
            if (os1.Mapping(new db_NowLib_serial().SelectByCond(cond))) return os1.objs[0];
            return null;
        }

        public static os_NowLib_serial Query_osByCond(string cond)
        {
            os_NowLib_serial os1 = new os_NowLib_serial();
            if (os1.Mapping(new db_NowLib_serial().SelectByCond(cond))) return os1;
            return null;
        }

        ///<summary>按条件删除库存序列号; false when no row was deleted</summary>
        public static bool Delete(string cond)
        {
            int rowCount = 0;
            bool result = Frame.Database.base_db.dbFunction.ExecuteSQL_GetRowCount("delete from 序列号管理 where " + cond, ref rowCount);
            return result && rowCount >= 1;
        }
    }
}
