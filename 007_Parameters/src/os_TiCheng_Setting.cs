using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// Fills an array of o_TiCheng_Setting from the first table of a query result.
    /// </summary>
    public class os_TiCheng_Setting
    {
        public os_TiCheng_Setting()
        {
            isValid = false;
        }
        //查询结果对象集
        public o_TiCheng_Setting[] objs;
        //是否成功返回
        public bool isValid;
        //绑定多条记录
        public bool Mapping(DataSet ds)
        {
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            if (ds.Tables[0].Rows.Count < 1) return false;
            isValid = true;
            DataTable dt = ds.Tables[0];
            objs = new o_TiCheng_Setting[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_TiCheng_Setting();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
    }
}
