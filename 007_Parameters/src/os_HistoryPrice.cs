/*
 * Performs the same batch mapping for o_HistoryPrice: the first table of a DataSet becomes objs,
 * one object per row, and any further tables are ignored.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// 用于批量保存历史价格对象
    /// </summary>
    public class os_HistoryPrice
    {
        #region 成员变量
        public o_HistoryPrice[] objs;
        public bool isValid;
        #endregion
        
        #region 构造函数
        public os_HistoryPrice()
        {
            isValid = false;
        }
        #endregion
 
        #region 方法
        /// <summary>
        /// Returns true only when the first table has at least one row; a three-row table gives
        /// objs of length 3, while a rejected set keeps the earlier objs.
        /// </summary>
        public bool Mapping(DataSet ds)
        {
            if (ds == null)
                return false;
            if (ds.Tables.Count == 0)
                return false;
            if (ds.Tables[0].Rows.Count < 1)
                return false;
            isValid = true;
            DataTable dt = ds.Tables[0];
            // The array is sized to the row count, and each slot gets a new object, so no entry is
            // shared between rows or between calls.
            objs = new o_HistoryPrice[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_HistoryPrice();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
        #endregion
    }
}
