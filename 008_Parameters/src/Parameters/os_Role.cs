/*
 * Turns the first table of a DataSet into an o_Role array, one element per row in row order, and
 * records in isValid whether that succeeded.
 */
using System;
using System.Data;

namespace Parameters
{
    public class os_Role
    {
        public o_Role[] objs;

        public bool isValid;

        public os_Role() 
        {
            isValid = false;
        }

        /// <summary>
        /// 以指定的数据库返回值映射
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool Mapping(DataSet ds)
        {
            #region 判断表是否有效
            // Null, table-less or empty input returns false before isValid or objs are touched, so
            // a fresh instance keeps isValid false and objs null.
            if (ds == null)
            {
                return false;
            }
            if (ds.Tables.Count == 0)
            {
                return false;
            }
            if (ds.Tables[0].Rows.Count < 1)
            {
                return false;
            }
            #endregion
            isValid = true;
            DataTable dt = ds.Tables[0];
            // e gives each row's o_Role that row's index: three rows fill objs[0] to objs[2].
            objs = new o_Role[dt.Rows.Count];
            int e = 0;
            foreach(DataRow dr in dt.Rows)
            {
                objs[e]=new o_Role();
                objs[e].Mapping(dr);
                e++;
            }
            return true;
        }
    }
}
