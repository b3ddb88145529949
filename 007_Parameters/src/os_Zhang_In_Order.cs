/*
 * Turns the first table of a DataSet into an array of o_Zhang_In_Order, one object per row in row
 * order. Mapping returns false and leaves objs untouched when the DataSet is null, has no tables,
 * or its first table has no rows.
 */
using System.Data;

namespace Parameters
{
    public class os_Zhang_In_Order
    {
        public o_Zhang_In_Order[] objs;
        /// <summary>
        /// Only a successful Mapping sets this to true, and a later failing call does not set it
        /// back to false.
        /// </summary>
        public bool isValid = false;

        public os_Zhang_In_Order() { }

        public bool Mapping(System.Data.DataSet ds)
        {
            if (ds == null) return false;
            if (ds.Tables.Count >= 1)
            {
                if (ds.Tables[0].Rows.Count >= 1)
                {
                    this.isValid = true;
                }
                else return false;
            }
            else return false;

            System.Data.DataTable dt = ds.Tables[0];
            objs = new o_Zhang_In_Order[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_Zhang_In_Order();
                objs[i].Mapping(dt.Rows[i]);
            }

            return true;
        }

    }
}
