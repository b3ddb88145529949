/*
 * Builds an array of o_Supplier objects from the first table of a DataSet, one per row, each
 * filled by its own Mapping call; isValid becomes true only after a successful mapping, and a
 * failed call leaves objs and isValid unchanged.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Parameters
{
    public class os_Supplier
    {
        public o_Supplier[] objs;
        public bool isValid;

		public os_Supplier()
		{
			isValid = false;
		}
		
        public Boolean Mapping(DataSet ds)
        {
            DataTable dt;
            
            if (ds != null)
            {
                // A null DataSet, no tables or an empty first table all return false.
                if (ds.Tables.Count >= 1 && ds.Tables[0].Rows.Count >= 1)
                {
                    isValid = true;
                    dt = ds.Tables[0];
                    // Sized to the row count, so three rows fill objs[0] to objs[2].
                    objs = new o_Supplier[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        objs[i] = new o_Supplier();
                        objs[i].Mapping(dt.Rows[i]);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
