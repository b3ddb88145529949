/*
 * Turns the first table of a DataSet into an o_Gongyi array, one object per row, in row order.
 */
using System.Data;

namespace Parameters
{

    public class os_Gongyi
    {
        public o_Gongyi[] objs;
        public bool isValid;

        public os_Gongyi()
        {
            isValid = false;
        }

        //下面这个Mapping方法，将数据集中的一个结果集中的数据映射成os类型
        public bool Mapping(DataSet ds)
        {
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            // On null, no tables or zero rows it returns false without touching objs or isValid,
            // so an earlier result stays.
            if (ds.Tables[0].Rows.Count < 1) return false;
            isValid = true;
            DataTable dt = ds.Tables[0];
            objs = new o_Gongyi[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_Gongyi();
                objs[i].Mapping(dt.Rows[i]);
            }

            return true;
        }
    }
}
