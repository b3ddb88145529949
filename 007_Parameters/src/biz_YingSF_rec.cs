/*
 * Receivable and payable records: add, update and query through a fresh db_YingSF_rec per call. A
 * query that maps no rows returns null.
 */
using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[YingSF]的业务逻辑: each call opens its own db_YingSF_rec; a query that maps no row returns null.
    ///</summary>
    public class biz_YingSF_rec
    {
        public static bool Add(o_YingSF_rec obj1, ref int autoID)
        {
            return new db_YingSF_rec().Insert(obj1, ref autoID);
        }

        ///<summary>修改指定字段(字段名用逗号分隔); an empty list writes every field</summary>
        public static bool Modify(o_YingSF_rec obj1, string fieldList)
        {
            // An exact empty string writes every field; any other list updates only those fields.
            if (fieldList == "") return new db_YingSF_rec().Update(obj1);
            return new db_YingSF_rec().Update(obj1, fieldList);
        }

        public static o_YingSF_rec Query_oByID(string str_付款记录ID)
        {
            os_YingSF_rec os1 = new os_YingSF_rec();
            if (os1.Mapping(new db_YingSF_rec().SelectByID(str_付款记录ID))) return os1.objs[0];
            return null;
        }

        public static os_YingSF_rec Query_osByCond(string cond)
        {
            os_YingSF_rec os1 = new os_YingSF_rec();
            if (os1.Mapping(new db_YingSF_rec().SelectByCond(cond))) return os1;
            return null;
        }

        ///<summary>按条件(不含where)读取应收付记录</summary>
        public static os_YingSF_rec Query_应收付记录(string cond)
        {
            os_YingSF_rec os1 = new os_YingSF_rec();
            // The method supplies the where keyword itself, so cond must be a bare condition such
            // as 付款记录ID='5'. Query_osByCond, by contrast, passes cond unchanged.
            if (os1.Mapping(new db_YingSF_rec().Select_应收应付记录(" where " + cond))) return os1;
            return null;
        }
    }
}
