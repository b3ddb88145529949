/*
 * Builds one o_YingSF_rec per row of a DataSet's first table, in row order, and sets isValid once
 * mapping starts.
 */
using System;
using System.Data;

namespace Parameters
{
    public partial class os_YingSF_rec
    {
        public o_YingSF_rec[] objs;
        public bool isValid;
        /// <summary>
        /// If no part of the partial class implements this hook, the call in the constructor
        /// compiles away.
        /// </summary>
        partial void InitializeFields(os_YingSF_rec os);
        public os_YingSF_rec()
        {
            InitializeFields(this);
            isValid = false;
        }
        /// <summary>
        /// Returns false, leaving objs and isValid unchanged, for a null set, no tables, or an
        /// empty first table.
        /// </summary>
        public bool Mapping(DataSet ds)
        {
            if(!(ds != null))
            {
                return false;
            }
            if(!(ds.Tables.Count >= 1))
            {
                return false;
            }
            if(!(ds.Tables[0].Rows.Count >= 1))
            {
                return false;
            }
            isValid = true;
            DataTable dt = ds.Tables[0];
            // Replaces any earlier array; three rows give objs[0] to objs[2].
            objs = new o_YingSF_rec[dt.Rows.Count];
            int i = 0;
            while(!(i >= dt.Rows.Count))
            {
                objs[i] = new o_YingSF_rec();
                objs[i].Mapping(dt.Rows[i]);
                i++;
            }
            return true;
        }
    }
}
