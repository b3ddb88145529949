/*
 * Turns the first table of a DataSet into an array of o_Piao_Out_Order, one per row in row order.
 * isValid records whether rows were loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Parameters
{
    public class os_Piao_Out_Order
    {
        #region 参数列表
        public o_Piao_Out_Order[] objs;
        public bool isValid;
        #endregion

        #region 构造函数
        public os_Piao_Out_Order()
        {
            this.isValid = false;
        }
        #endregion

        #region 初始化函数
        /// <summary>
        /// Returns false without touching objs or isValid when the set is null, has no tables, or
        /// its first table has no rows. A failed call therefore leaves values from any earlier call
        /// in place. Tables after the first are ignored.
        /// </summary>
        public bool Mapping(DataSet ds)
        {
            if (ds == null) { return false; }
            if (ds.Tables.Count < 1) { return false; }
            if (ds.Tables[0].Rows.Count < 1) { return false; }
            this.isValid = true;
            DataTable dt = (DataTable)ds.Tables[0];
            objs = new o_Piao_Out_Order[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count ; i++)
            {
                objs[i] = new o_Piao_Out_Order();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
        #endregion

    }
}
