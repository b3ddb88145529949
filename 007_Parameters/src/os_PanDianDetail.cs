/*
 * Builds an array of o_PanDianDetail, one per row of the DataSet's first table, in row order.
 * isValid and objs change only once the input has passed all three checks. If any check fails,
 * they keep their earlier values, which are false and null on a new instance.
 */
using System;
using System.Linq;

namespace Parameters
{
    public class os_PanDianDetail
    {
        /// <summary>
        /// 对象数组
        /// </summary>
        public o_PanDianDetail[] objs;
        /// <summary>
        /// 是否包含数据,true包含,false不包含
        /// </summary>
        public bool isValid;
        /// <summary>
        /// 默认构造器
        ///</summary>
        public os_PanDianDetail()
        {
            objs = null;
            isValid = false;
        }
        /// <summary>
        /// 数据库Mapping映射方法
        /// </summary>
        /// <param name="ds">数据库获取的数据集</param>
        /// <returns>bool型,true成功,false失败</returns>
        public bool Mapping(System.Data.DataSet ds)
        {
            if (ds == null)
                return false;
            if (ds.Tables.Count == 0)
                return false;
            // An empty first table counts as failure, so objs is never an empty array. Tables
            // after the first are ignored.
            if (ds.Tables[0].Rows.Count < 1)
                return false;
            isValid = true;
            System.Data.DataTable dt = ds.Tables[0];
            // The array is sized to the row count, so 3 rows fill objs[0] to objs[2], each mapped
            // from its own row.
            objs = new o_PanDianDetail[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_PanDianDetail();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
    }
}
