/*
 * Turns the first table of a DataSet into an array of o_ChangeGroup objects, one per row, with
 * each object filled by its own Mapping(DataRow). objs and isValid are assigned only when that
 * table has at least one row; otherwise Mapping returns false and leaves both fields as they were.
 */
using System.Data;

namespace Parameters
{
    /// <summary>
    /// 交接班表
    /// </summary>
    
    public class os_ChangeGroup
    {
        /// <summary>
        /// 交接班表的数据体集合
        /// </summary>
        public o_ChangeGroup[] objs;
               
        //是否有效
        public bool isValid=false;

        public os_ChangeGroup()
        {
        }
        /// <summary>
        /// 将交接班表表中的数据放入数据体集合
        /// </summary>
        /// <param name="ds">交接班表中的数据</param>
        public bool Mapping(DataSet ds)
        {
            DataTable dt;
            if (ds == null)
            {
                return false;
            }

            // Only Tables[0] is read, and any further tables are ignored.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count >= 1)
                {
                    // isValid is set here and nowhere reset, so a later call that returns false
                    // keeps the earlier objs and isValid.
                    isValid = true;
                    dt = ds.Tables[0];
                    // The array length equals the row count; for example, three rows fill objs[0]
                    // to objs[2].
                    objs = new o_ChangeGroup[dt.Rows.Count];
                    int i;
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        objs[i] = new o_ChangeGroup();
                        objs[i].Mapping(dt.Rows[i]);
                    }
                    return true;
                }
            }

            return false;
        }
    }
}
