/*
 * Turns the first table of a DataSet into an array of o_GongYi_Detail, one element per row in row
 * order, handing each row to that element's Mapping. isValid starts false and becomes true only
 * once a non-empty first table is found.
 */
using System;
using System.Data;

namespace Parameters
{
    public class os_GongYi_Detail    
    {
        public o_GongYi_Detail[] objs;
        public bool isValid;

        /// <summary>
        /// 构造函数
        /// </summary>
        public os_GongYi_Detail()
        {
            isValid = false;
        }
        /// <summary>
        /// DataSet 与本对象的映准
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool Mapping(DataSet ds)
        {
            // A null DataSet, one with no tables, or an empty first table returns false and leaves
            // objs and isValid as they were.
            if (ds == null)
            {  
                return false;
            }
            else if (ds.Tables.Count == 0)
            {  
                return false;
            }
            else if (ds.Tables[0].Rows.Count <1)
            {  
                return false;
            }
            else
            {
                isValid = true;
                DataTable dt = ds.Tables[0];
                // Only the first table is read; its row count fixes the array length, replacing
                // any earlier array.
                this.objs = new o_GongYi_Detail[dt.Rows.Count];
                for(int i=0;i<dt.Rows.Count;i++)
                {
                     objs[i] = new o_GongYi_Detail();
                     this.objs[i].Mapping(dt.Rows[i]);
                     
                }
                return true;

            }
        }
    }
}
