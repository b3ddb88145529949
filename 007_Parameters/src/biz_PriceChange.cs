/*
 * Static business-layer wrappers for price-change records, each built the same way on every call.
 * A new db_PriceChange does the database work, and a new os_PriceChange turns the returned DataSet
 * into objects through Mapping. Add and Modify each have two overloads: one forwards the whole
 * object, and the other either threads a ref int through Insert or limits Update to a field list.
 * Read methods return null whenever Mapping reports false, and the single-object queries hand back
 * only objs[0].
 */
using System.Data;

namespace Parameters
{
    using System.Runtime.CompilerServices;
    
    public class biz_PriceChange
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public biz_PriceChange()
        {
        }

        /// <summary>
        /// 静态接口，插入一条新的记录
        /// </summary>
        /// <param name="obj1">待插入的实体类</param>
        /// <returns>true:成功  false:失败</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Add(o_PriceChange obj1)
        {
            db_PriceChange o = new db_PriceChange();
            bool b = o.Insert(obj1);
            return b;
        }

        /// <summary>
        /// autoID is passed by ref straight to db_PriceChange.Insert. Afterwards it holds whatever
        /// Insert wrote into it, or still holds the caller's value if Insert did not assign it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Add(o_PriceChange obj1, ref int autoID)
        {
            db_PriceChange o = new db_PriceChange();
            bool b = o.Insert(obj1, ref autoID);
            return b;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Modify(o_PriceChange obj1)
        {
            db_PriceChange o = new db_PriceChange();
            bool b = o.Update(obj1);
            return b;
        }

        /// <summary>
        /// fieldList is handed unchanged to the two-argument Update, which defines its format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Modify(o_PriceChange obj1, string fieldList)
        {
            db_PriceChange o = new db_PriceChange();
            bool b = o.Update(obj1, fieldList);
            return b;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Delete(string str_调价记录ID)
        {
            db_PriceChange o = new db_PriceChange();
            bool b = o.Delete(str_调价记录ID);
            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static os_PriceChange QueryAll()
        {                       
            db_PriceChange o;
            DataSet ds;
            os_PriceChange myos;
            bool bRet;

            o = new db_PriceChange();
            // As in the other queries, the DataSet cast throws InvalidCastException if the select
            // returns some other type.
            ds = (DataSet)o.SelectAll();

            myos = new os_PriceChange();

            bRet = myos.Mapping(ds);

            if (bRet == false)
            {
                return null;
            }
            else
                return myos;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static o_PriceChange Query_oByID(string str_调价记录ID)
        {
            db_PriceChange o;
            DataSet ds;
            os_PriceChange myos;
            bool bRet;

            o = new db_PriceChange();
            ds = (DataSet)o.SelectByID(str_调价记录ID);

            myos = new os_PriceChange();
                    
            bRet = myos.Mapping(ds);
           
            // null signals a failed mapping, and otherwise the first mapped object is returned.
            if (bRet == false)
            {
                return null;
            }
            else
                return myos.objs[0];              
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static o_PriceChange Query_oByCond(string cond)
        {
            db_PriceChange o;

            DataSet ds;
            os_PriceChange myos;
            bool bRet;

            o = new db_PriceChange();
            // cond is forwarded as is, and when Mapping yields several objects only objs[0] is
            // returned.
            ds = (DataSet)o.SelectByCond(cond);
                
            myos = new os_PriceChange();
                    
            bRet = myos.Mapping(ds);         
       
            if (bRet == false)
            {
                return null;
            }
            else
                return myos.objs[0];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static os_PriceChange Query_osByCond(string cond)
        {
            
            db_PriceChange o;
            DataSet ds;
            os_PriceChange myos;
            bool bRet;

            o = new db_PriceChange();
            ds = (DataSet)o.SelectByCond(cond);

            myos = new os_PriceChange();

            bRet = myos.Mapping(ds);

            // The whole mapped collection is returned here, and null means Mapping reported false.
            if (bRet == false)
            {
                return null;

            }
            else
                return myos;
        }
    }
}
