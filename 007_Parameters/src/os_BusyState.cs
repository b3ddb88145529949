/*
 * Turns the first table of a DataSet into an array of o_BusyState, one element per row in row
 * order, each filled by its own Mapping. isValid starts false and is set true only when Mapping
 * finds at least one row.
 */
using System;
using System.Data;

namespace Parameters
{
    public class os_BusyState    
    {
        public o_BusyState[] objs;
        public bool isValid;

        /// <summary>
        /// 构造函数
        /// </summary>
        public os_BusyState()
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
            // A null DataSet, no tables or an empty first table returns false without touching
            // objs or isValid, so a failed call keeps what an earlier successful call stored.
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
                // Later tables are ignored; three rows give an array of length 3, replacing any
                // earlier array.
                this.objs = new o_BusyState[dt.Rows.Count];
                for(int i=0;i<dt.Rows.Count;i++)
                {
                     objs[i] = new o_BusyState();
                     this.objs[i].Mapping(dt.Rows[i]);
                     
                }
                return true;

            }
        }
    }
}
