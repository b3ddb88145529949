/*
 * Turns the first table of a DataSet into an array of o_Zhang_Out_Order, one element per row in
 * row order. isValid records whether any fill has succeeded.
 */
using System.Data;

namespace Parameters
{
    public class os_Zhang_Out_Order
    {
        public o_Zhang_Out_Order[] objs;
        public bool isValid;

        public os_Zhang_Out_Order()
        {
            isValid = false;
        }

        /// <summary>
        /// 映射表至数组
        /// </summary>
        /// <param name="ds">包含一张业务数据表的数据集</param>
        /// <returns></returns>
        public bool Mapping(DataSet ds)
        {
            int index;

            // A null set, a set with no tables or an empty first table returns false without
            // touching objs or isValid. Results from an earlier successful call therefore remain.
            if (ds == null) { return false; }
            if (ds.Tables.Count == 0) { return false; }
            if (ds.Tables[0].Rows.Count < 1) { return false; }

            isValid = true;

            DataTable dt = ds.Tables[0];

            // Only the first table is read, and each row is mapped into a fresh object.
            objs = new o_Zhang_Out_Order[dt.Rows.Count];

            for (index = 0; index < dt.Rows.Count; index++)
            {
                objs[index] = new o_Zhang_Out_Order(); objs[index].Mapping(dt.Rows[index]);
            }

            return true;
        }
    }
}
