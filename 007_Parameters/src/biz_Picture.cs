/*
 * Static business-layer entry points for picture records. Each method creates a fresh db_Picture
 * and forwards its arguments to the matching insert, update, delete or select call. Write calls
 * pass back db_Picture's bool result unchanged. Read calls cast the select result to a DataSet,
 * load it into a new os_Picture through Mapping, and return either that collection or its first
 * object, or null when Mapping reports false. No state is kept between calls, so the methods can
 * be called in any order.
 */
using System.Data;

namespace Parameters
{
    using System.Runtime.CompilerServices;
    
    public class biz_Picture
    {
        /// <summary>
        /// The constructor does nothing and every other member is static, so callers never need an
        /// instance. NoInlining stops the JIT from inlining each marked method into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public biz_Picture()
        {
        }

        /// <summary>
        /// 静态接口，插入一条新的记录
        /// </summary>
        /// <param name="obj1">待插入的实体类</param>
        /// <returns>true:成功  false:失败</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Add(o_Picture obj1)
        {
            db_Picture o = new db_Picture();
            bool b = o.Insert(obj1);
            return b;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Modify(o_Picture obj1)
        {
            db_Picture o = new db_Picture();
            bool b = o.Update(obj1);
            return b;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Delete(string str_PIC_ID)
        {
            db_Picture o = new db_Picture();
            bool b = o.Delete(str_PIC_ID);
            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static os_Picture QueryAll()
        {

            db_Picture o;
            DataSet ds;
            os_Picture myos;
            bool bRet;

            o = new db_Picture();

            // The explicit cast throws InvalidCastException if SelectAll returns anything other
            // than a DataSet, while a null result passes the cast and reaches Mapping.
            ds = (DataSet)o.SelectAll();
            myos = new os_Picture();

            bRet = myos.Mapping(ds);

            // A false from Mapping becomes null, so callers must test for null rather than for an
            // empty collection.
            if (bRet == false)
            {
                return null;
            }
            else
                return myos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static o_Picture Query_oByID(string str_PIC_ID)
        {

            db_Picture o;
            DataSet ds;
            os_Picture myos;
            bool bRet;

            o = new db_Picture();
            ds = (DataSet)o.SelectByID(str_PIC_ID);


            myos = new os_Picture();

            bRet = myos.Mapping(ds);

            // On success only the first mapped object, objs[0], is returned.
            if (bRet == false)
            {
                return null;
            }
            else
                return myos.objs[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static o_Picture Query_oByCond(string cond)
        {

            db_Picture o;
            DataSet ds;
            os_Picture myos;
            bool bRet;

            o = new db_Picture();
            // cond is passed through unchanged, and no checking or escaping of it happens in this
            // layer.
            ds = (DataSet)o.SelectByCond(cond);

            myos = new os_Picture();

            bRet = myos.Mapping(ds);

            // This follows the same query path as Query_osByCond, but only objs[0] comes back, so
            // any further mapped objects are dropped.
            if (bRet == false)
            {
                return null;
            }
            else
                return myos.objs[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static os_Picture Query_osByCond(string cond)
        {
            db_Picture o;
            DataSet ds;
            os_Picture myos;
            bool bRet;

            o = new db_Picture();
            ds = (DataSet)o.SelectByCond(cond);



            myos = new os_Picture();

            bRet = myos.Mapping(ds);

            if (bRet == false)
            {
                return null;

            }
            else
                return myos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static os_Picture Query_osByGroupAndName(string group, string name)
        {
            db_Picture o = new db_Picture();
            DataSet ds = (DataSet)o.SelectByGroupAndName(group, name);

            os_Picture myos = new os_Picture();
            bool bRet = myos.Mapping(ds);

            // The test is the reverse of the other queries, but the outcome matches them: the
            // collection on success and null otherwise.
            if (bRet == true)
            {
                return myos;
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static o_Picture Query_No数量ByCond(string cond)
        {


            db_Picture o;
            DataSet ds;
            os_Picture myos;
            bool bRet;

            o = new db_Picture();
            // This uses its own select, Select_No数量ByCond, then maps the result and returns the
            // first object just as Query_oByCond does.
            ds = (DataSet)o.Select_No数量ByCond(cond);

            myos = new os_Picture();

            bRet = myos.Mapping(ds);
            if (bRet == false)
            {
                return null;
            }
            else
                return myos.objs[0];
        }
    }
}
