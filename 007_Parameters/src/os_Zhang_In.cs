/*
 * Turns the first table of a DataSet into an array of o_Zhang_In, one element per row, in row
 * order. isValid reports whether that array was filled.
 */
using System;
using System.Data;

namespace Parameters
{
    public class os_Zhang_In
    {
        public os_Zhang_In()
        {
            isValid = false;
        }
        //查询结果对象集
        public o_Zhang_In[] objs;
        //错误标志，bool型，是否成功返回
        public bool isValid;
        #region 数据绑定
        //绑定多条记录
        public bool Mapping(DataSet ds)
        {
            //必须判断，否则异常
            if (ds == null) return false;
            // When Mapping returns false, objs and isValid are left unchanged. On a new instance
            // that means objs is null and isValid is false.
            if (ds.Tables.Count == 0) return false;
            if (ds.Tables[0].Rows.Count < 1) return false;
            isValid = true;
            DataTable dt = ds.Tables[0];
            // The array length equals the row count, so three rows produce objs[0] to objs[2]. Any
            // tables after the first are ignored.
            objs = new o_Zhang_In[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_Zhang_In();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
        #endregion
    }
}
