/*
 * Turns the first table of a DataSet into an array of small-item objects, one per row, in row
 * order. Mapping returns false and leaves isValid and objs unchanged if the set is null, has no
 * tables, or its first table has no rows; otherwise it sets isValid, fills objs and returns true.
 */
using System;
using System.Data;
namespace Parameters {
    public partial class os_doc_small_items {
        public o_doc_small_items[] objs;
        public Boolean isValid;
        partial void doInit();
        public os_doc_small_items() {
            doInit();
            isValid = false;
        }

        public Boolean Mapping(DataSet ds) {
            DataTable dt;
            int i;
            if ((ds == null))
            {
                return false;
            }
            if ((ds.Tables.Count <= 0))
            {
                return false;
            }
            if ((ds.Tables[0].Rows.Count <= 0))
            {
                return false;
            }
            dt = ds.Tables[0];
            isValid = true;
            // Each call allocates a new array, so every slot starts null and gets a fresh object.
            objs = new o_doc_small_items[dt.Rows.Count];
            i = 0;
            while ((i 
                        < dt.Rows.Count)) {
                if ((objs[i] == null))
                {
                    objs[i] = new o_doc_small_items();
                }
                objs[i].Mapping(dt.Rows[i]);
                i++;
            }
            return true;
        }
    }
}
