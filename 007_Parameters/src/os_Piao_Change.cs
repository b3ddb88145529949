/*
 * Turns the first table of a DataSet into an array of o_Piao_Change, one object per row in row
 * order. isValid is set only after a mapping succeeds.
 */
using System;
using System.Linq;
using System.Data;

namespace Parameters
{
    public class os_Piao_Change
    {
        public o_Piao_Change[] objs;
        public bool isValid;

        public os_Piao_Change()
        {
            // Starting with one default record keeps objs non-null, so objs[0] can be read before
            // any mapping.
            this.objs = new o_Piao_Change[1];
            this.objs[0] = new o_Piao_Change();
            this.isValid = false;

        }
        /// <summary>
        /// 根据DataSet获取数据库实体数组，其中数据集中第一个表存放实体数组。
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <returns>是否成功</returns>
        public bool Mapping(DataSet ds)
        {
            // A null DataSet, a missing table or zero rows returns false, leaving objs and isValid
            // as they were.
            if (ds == null || ds.Tables.Count < 1) { return false; }
            DataTable dt = (DataTable)ds.Tables[0];
            if (dt.Rows.Count < 1) { return false; }
            this.objs = new o_Piao_Change[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.objs[i] = new o_Piao_Change();
                this.objs[i].Mapping(dt.Rows[i]);
            }
            this.isValid = true;
            return true;
        }

    }
}
