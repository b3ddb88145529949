using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// Fills an array of o_Piao_Out from the first table of a query result.
    /// </summary>
    public class os_Piao_Out
    {
        public os_Piao_Out()
        {
            isValid = false;
        }
        //查询结果对象集
        public o_Piao_Out[] objs;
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
            objs = new o_Piao_Out[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_Piao_Out();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
    }
}
