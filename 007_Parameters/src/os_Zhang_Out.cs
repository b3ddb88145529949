/*
 * Turns the first table of a DataSet into an array of o_Zhang_Out objects, one per row, each
 * filled by its own Mapping from that DataRow, and records in isValid whether such a mapping
 * succeeded.
 */
using System.Data;
using System.Runtime.CompilerServices;

namespace Parameters
{
    public class os_Zhang_Out
    {
        public o_Zhang_Out[] objs;
        /// <summary>
        /// Stays false until Mapping finds at least one row; a later failing call leaves both it
        /// and objs unchanged.
        /// </summary>
        public bool isValid;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public os_Zhang_Out()
        {
            this.isValid = false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Mapping(DataSet ds)
        {
            if (ds != null)
            {
                if (ds.Tables.Count != 0)
                {
                    // Only table 0 is read; any further tables are ignored.
                    if (ds.Tables[0].Rows.Count >= 1)
                    {
                        this.isValid = true;
                        DataTable dt = ds.Tables[0];
                        // Sized to the row count, so objs[i] always comes from row i.
                        this.objs = new o_Zhang_Out[dt.Rows.Count];
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            this.objs[i] = new o_Zhang_Out();
                            this.objs[i].Mapping(dt.Rows[i]);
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
            else
            {
                return false;
            }
        }
    }
}
