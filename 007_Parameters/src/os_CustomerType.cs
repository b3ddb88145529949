/*
 * Turns the first table of a DataSet into an array of o_CustomerType, one per row, each filled by
 * that class's row Mapping. isValid starts false and is set true only when that table has at least
 * one row, the same case in which Mapping returns true.
 */
using System.Data;
namespace Parameters
{
    public class os_CustomerType
    {
        /// <summary>
        /// 基础类,本类由代码生成器生成,生成时间：2015-05-05 16:39:39
        /// </summary>
        #region 变量定义,生成时间：2015-05-05 16:39:39
        public o_CustomerType[] objs;
        public bool isValid;
        #endregion
        #region 构造函数,生成时间：2015-05-05 16:39:39
        public os_CustomerType()
        {
            this.isValid = false;
        }
        #endregion
        #region 方法定义
        /// <summary>
        ///  映射函数,生成时间：2015-05-05 16:39:39
        /// </summary>
        public bool Mapping(DataSet ds)
        {
            DataTable dt;
            // A null set, no tables or an empty first table all return false without touching objs
            // or isValid, so values from an earlier successful call stay.
            if (ds == null)
            {
                return false;
            }
            if (ds.Tables.Count > 0)
            {
                dt = ds.Tables[0];
            }
            else
            {
                return false;
            }
            if (dt.Rows.Count >= 1)
            {
                this.isValid = true;
            }
            else
            {
                return false;
            }
            // The array length equals the row count and keeps row order, e.g. three rows give
            // objs[0] to objs[2].
            this.objs = new o_CustomerType[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.objs[i] = new o_CustomerType();
                this.objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
        #endregion
    }
}
