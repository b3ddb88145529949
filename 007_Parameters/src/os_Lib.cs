/*
 * Turns the first table of a DataSet into an o_Lib array, one element per row, each filled by
 * o_Lib.Mapping.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    ///
    /// [仓库]
    ///
    /// </summary>
    public class os_Lib
    {
        public os_Lib()
        {
            this.objs = null;
            this.isValid = false;
        }
        /// <summary>
        /// Returns false on a null set, no tables or an empty first table, leaving objs and isValid
        /// as they were; other tables are ignored.
        /// </summary>
        public bool Mapping(DataSet ds)
        {
            if (ds == null) return false;
            if (ds.Tables.Count == 0)
                return false;
            if (ds.Tables[0].Rows.Count < 1) return false;
            this.isValid = true;
            DataTable dt = ds.Tables[0];
            this.objs = new o_Lib[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.objs[i] = new Parameters.o_Lib();
                this.objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
        /// <summary>
        /// Stays null until Mapping succeeds.
        /// </summary>
        public o_Lib[] objs;
        public bool isValid;
    }
}
