/*
 * Maps the first table of a query DataSet into an array of o_CustomerAppend, one element per row
 * in row order, and sets isValid true once there are rows to map.
 */
using System;
using System.Linq;
using System.Data;

namespace Parameters
{
    public class os_CustomerAppend
    {
        public o_CustomerAppend[] objs;
       
        public bool isValid;

        public os_CustomerAppend()
        {
            isValid = false;
        }

        /// <summary>
        /// 根据查询得到的数据集，映射成对象数组和属性。
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <returns>true:映射成功,false:映射失败</returns>
        public bool Mapping(DataSet ds)
        {
            if (ds == null)
            {
                return false;
            }
            if (ds.Tables.Count == 0)
            {
                return false;
            }
            // Only Tables[0] is read, and on any of these early returns objs stays null and
            // isValid stays false.
            if (ds.Tables[0].Rows.Count < 1)
            {
                return false;
            }
          
            isValid = true;
            DataTable dt = ds.Tables[0];

            int count = dt.Rows.Count;
            objs = new o_CustomerAppend[count];

            for (int i = 0; i < count; i++)
            {
                
                // Each row gets a fresh object, so columns that are DBNull keep the constructor
                // defaults.
                objs[i] = new o_CustomerAppend();
                objs[i].Mapping(dt.Rows[i]);

            }
            return true;
        }

    }
}
