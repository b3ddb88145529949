/*
 * A static layer over db_CustomerAppend for customer-append records. Each method creates its own
 * db_CustomerAppend and forwards the call. Writes return that object's bool unchanged. Reads cast
 * the result to a DataSet and pass it to os_CustomerAppend.Mapping. Reads return null whenever
 * mapping fails, so callers must check for null rather than expect an empty result.
 */
using System.Data;

namespace Parameters
{
    public class biz_CustomerAppend
    {
        #region  操作数据表的 增删改方法 -----------------

        public biz_CustomerAppend()
        {
            
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="obj1">信息</param>
        /// <returns>True:成功 False:失败</returns>
        public static bool Add(o_CustomerAppend obj1)
        {
            db_CustomerAppend db1 = new db_CustomerAppend();
            bool result = db1.Insert(obj1);
            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj1">信息</param>
        /// <returns>True:成功 False:失败</returns>
         public static bool Modify(o_CustomerAppend obj1)
        {
            db_CustomerAppend db1 = new db_CustomerAppend();
            bool result = db1.Update(obj1);
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="str_信息ID">信息ID</param>
        /// <returns>True:成功 False:失败</returns>
        public static bool Delete(string str_信息ID)
        {
            db_CustomerAppend db1 = new db_CustomerAppend();
            bool result = db1.Delete(str_信息ID);
            return result;
        }
        /// <summary>
        /// 查询所有信息
        /// </summary>
        /// <returns>null:失败 数组对象多个值（非null):成功</returns>
        public static os_CustomerAppend QueryAll()
        {
            db_CustomerAppend db1 = new db_CustomerAppend();
            // The cast throws InvalidCastException if SelectAll returns something other than a
            // DataSet, while a null result passes through and makes Mapping return false.
            DataSet ds11 = (DataSet)db1.SelectAll();
            os_CustomerAppend objs = new os_CustomerAppend();
            bool result11 = objs.Mapping(ds11);
            // Mapping also returns false for a table with no rows, so an empty result comes back
            // as null, not as an empty os_CustomerAppend.
            if (result11 == false)
            {
                return null;
            }
            return objs;
        }

       
        /// <summary>
        /// 根据ID查询数据，返回的一个对象
        /// </summary>
        /// <param name="str_信息ID">信息ID</param>
        /// <returns>null:失败 对象（非null):成功</returns>
        public static o_CustomerAppend Query_oByID(string str_信息ID)
        {
            db_CustomerAppend db1 = new db_CustomerAppend();
            DataSet ds11 = (DataSet)db1.SelectByID(str_信息ID);
            os_CustomerAppend objs = new os_CustomerAppend();
            bool result11 = objs.Mapping(ds11);
            if (result11 == false)
            {
                return null;
            }
            // Mapping succeeded, so objs holds at least one element, and if several rows matched
            // the ID only the first is returned.
            return objs.objs[0];
        }

        /// <summary>
        /// 根据条件查询数据，返回一个对象
        /// </summary>
        /// <param name="cond">条件语句</param>
        /// <returns>null:失败 返回有多个值的对象（非null):成功</returns>
        public static o_CustomerAppend Query_oByCond(string cond)
        {
            db_CustomerAppend db1 = new db_CustomerAppend();
            // cond is passed on unchanged, so its form is whatever SelectByCond accepts.
            DataSet ds11 = (DataSet)db1.SelectByCond(cond);
            os_CustomerAppend objs = new os_CustomerAppend();
            
            bool result11 = objs.Mapping(ds11);
            if (result11 == false)
            {
                return null;
            }
            // Example: a condition matching 3 rows maps all 3 into objs, but only objs[0] is
            // returned, and Query_osByCond keeps every row.
            return objs.objs[0];
        }
       
        /// <summary>
        /// 根据条件查询数据，返回一个对象
        /// </summary>
        /// <param name="cond">条件语句</param>
        /// <returns>null:失败 返回有多个值的对象（非null):成功</returns>
        public static os_CustomerAppend Query_osByCond(string cond)
        {
            db_CustomerAppend db1 = new db_CustomerAppend();
            DataSet ds11 = (DataSet)db1.SelectByCond(cond);
            os_CustomerAppend objs = new os_CustomerAppend();
            bool result11 = objs.Mapping(ds11);
            if (result11 == false)
            {
                return null;
            }
            // The whole collection is returned, with isValid already set true by Mapping.
            return objs;
        }
        #endregion
    }
}
